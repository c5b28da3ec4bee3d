/*
 * A lookup entry with an int code and optional English and Arabic names.
 */
namespace Models.Recruitment;
public class LookupDto
{
    public int LookupCode { get; set; }
    public string? LookupName { get; set; }
    public string? LookupNameAr { get; set; }
}
