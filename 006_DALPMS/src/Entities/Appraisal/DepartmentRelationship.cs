/*
 * Records a pair of department codes, DepartmentCode and RelatedDepartmentCode, along with who
 * created it and when, in Gregorian and Hijri form. SectionRelationships holds the section pairs
 * that point back to this row.
 */
using System;
using System.Collections.Generic;

namespace DAL.PMS.Entities.Appraisal
{
   public class DepartmentRelationship
    {
      public int DepartmentRelationshipCode { get; set; }
      public string DepartmentCode { get; set; }
      public string RelatedDepartmentCode { get; set; }
      public int CreatedBy { get; set; }
      public DateTime CreationDate { get; set; }
      public string CreationDateHijri { get; set; }
      //------------Navigator-----------
      public virtual ICollection<SectionRelationship> SectionRelationships { get; set; }

    }
}
