/*
 * Lookup entity for a contact type, named in English and Arabic and used by employee contacts.
 */
namespace DAL.Recruitment.Entities;

public class ContactType 
{
    public int ContactTypeCode { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }

    public virtual ICollection<RecruitEmployeeContact> RecruitEmployeeContacts { get; set; }

}
