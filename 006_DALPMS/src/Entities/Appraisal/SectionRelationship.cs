/*
 * One section and related-section pair grouped under a DepartmentRelationship through
 * DepartmentRelationshipCode.
 */
namespace DAL.PMS.Entities.Appraisal
{
   public class SectionRelationship
    {
      public int SectionRelationshipCode { get; set; }
      public int DepartmentRelationshipCode { get; set; }
      public string SectionCode { get; set; }
      public string RelatedSectionCode { get; set; }
        //------------Navigator-----------
      public virtual DepartmentRelationship DepartmentRelationship { get; set; }
    }
}
