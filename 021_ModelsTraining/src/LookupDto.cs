/*
 * Generic lookup entry: an int code, a name and a color string.
 */
namespace Models.Training
{
    public class LookupDto
    {
        public int LookupCode { get; set; }
        public string  LookupName { get; set; }
        public string Color  { get; set; }
    }
}
