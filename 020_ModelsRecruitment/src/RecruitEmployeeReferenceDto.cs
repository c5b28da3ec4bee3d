/*
 * Holds one reference contact of a recruit employee. Its own code is nullable, while
 * RecruitEmployeeCode is a plain int that is 0 when unset.
 */
namespace Models.Recruitment
{
public class RecruitEmployeeReferenceDto
    {
    public int? RecruitEmployeeReferenceCode { get; set; }
    public int RecruitEmployeeCode { get; set; }
    public string ReferenceName { get; set; }
    public string PhoneNumber { get; set; }
    public string? JobDescription { get; set; }
    public string Email { get; set; }
    }
}
