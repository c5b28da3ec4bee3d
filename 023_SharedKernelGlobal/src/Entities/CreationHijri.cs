/*
 * Extends the creation record with a Hijri creation date kept as a string.
 */
namespace SharedKernel.Global.Entities
{
    public class CreationHijri : Creation
    {
        public string CreationDateHijri { get; set; }
    }
}
