/*
 * Adds creation and modification dates held as free-form Hijri strings to the audit base.
 */
namespace SharedKernel.Global.Entities
{
    public class CreateModifyHijri : CreateModify
    {
        public string CreationDateHijri { get; set; }
        public string ModificationDateHijri { get; set; }
    }
}
