/*
 * Holds an employee's evaluation under one EvaluationType and one EvaluationPeriod. It stores
 * copies of the employee's department, section and division codes, and audit fields in both
 * Gregorian and Hijri form. The per-category results live in EmployeeEvaluationCategories, and
 * each of those rows refers back through EmployeeEvaluationCode.
 */
using System;
using System.Collections.Generic;

namespace DAL.PMS.Entities.Appraisal
{
   public class EmployeeEvaluation
    {
        public int EmployeeEvaluationCode { get; set;}
        public int EmployeeCode { get; set; }
        public int EvaluationTypeCode { get; set;}
        public string DepartmentCode { get; set;}
        public string SectionCode { get; set;}
        public string DivisionCode { get; set;}      
        public int EvaluationPeriodCode { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<DateTime> ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }
        /// <summary>
        /// Status and Percentage are nullable, so a row can exist before any status or overall
        /// score is recorded.
        /// </summary>
        public Nullable<int> Status { get; set;}
        public Nullable<double> Percentage { get; set;}
        /// <summary>
        /// These two flags are non-nullable, so every new instance starts with both set to false.
        /// </summary>
        public bool NotEvaluated { get; set;}       
        public bool BlockEvaluate { get; set;}
        //-------------------Relations----------
       public virtual EvaluationType EvaluationType { get; set; }
       public virtual EvaluationPeriod EvaluationPeriod { get; set; }
       public virtual ICollection<EmployeeEvaluationCategory> EmployeeEvaluationCategories { get; set; }
        

    }
}
