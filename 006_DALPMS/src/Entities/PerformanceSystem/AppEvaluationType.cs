/*
 * Names an evaluation type with an active flag and lists the competency type setting details that
 * reference it.
 */
using System.Collections.Generic;

namespace DAL.PMS.Entities.PerformanceSystem
{
    public class AppEvaluationType  
    {
        public int EvaluationTypeCode { get; set; } 

        public string Name { get; set; } 

        public string? Arabic_Name { get; set; }

        public bool IsActive { get; set; }

        public virtual ICollection<CompetencyTypeSettingDetail> CompetencyTypeSettingDetails { get; set; }
    }
}
