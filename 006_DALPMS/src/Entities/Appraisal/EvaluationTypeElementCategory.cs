/*
 * Header for the element and category selection of one EvaluationType in one EvaluationPeriod. It
 * records whether and when the selection was sent to employees, plus audit fields. The chosen
 * element and category pairs are in EvaluationTypeElementCategoryDetails.
 */
using System;
using System.Collections.Generic;

namespace DAL.PMS.Entities.Appraisal
{
    public class EvaluationTypeElementCategory
    {
        public int EvaluationTypeElementCategoryCode { get; set; }
        public int EvaluationTypeCode { get; set; }
        public int EvaluationPeriodCode { get; set; }
        public bool IsSentToEmployees { get; set; }
        /// <summary>
        /// SendToEmployeeDate is nullable, so it stays empty while IsSentToEmployees is false;
        /// nothing here ties the two together.
        /// </summary>
        public DateTime? SendToEmployeeDate { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }

        /*Navigator*/
        public virtual EvaluationPeriod EvaluationPeriod { get; set; }
        public virtual EvaluationType EvaluationType { get; set; }
        public virtual ICollection<EvaluationTypeElementCategoryDetail> EvaluationTypeElementCategoryDetails { get; set; }
    }
}
