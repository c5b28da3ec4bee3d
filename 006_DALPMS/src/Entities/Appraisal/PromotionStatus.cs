/*
 * Lookup of promotion statuses with Arabic and other names and audit fields.
 * EvaluationItemPromotionStatus lists the evaluation rows that chose each status.
 */
using System;
using System.Collections.Generic;

namespace DAL.PMS.Entities.Appraisal
{
    public class PromotionStatus
    {
        public int PromotionStatusCode { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
      
        /*Navigator*/
        public virtual ICollection<EvaluationItemPromotionStatus> EvaluationItemPromotionStatus { get; set; }
    }
}
