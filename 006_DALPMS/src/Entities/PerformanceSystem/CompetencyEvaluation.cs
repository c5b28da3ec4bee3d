/*
 * A weighted competency inside a competency-type evaluation, linking back to its type setting and
 * competency. Element results and course suggestions hang from it.
 */
using System.Collections.Generic;

namespace DAL.PMS.Entities.PerformanceSystem
{
    public class CompetencyEvaluation
    {
        #region Properties
        public int CompetencyEvaluationCode { get; set; }
        public int CompetencyTypeEvaluationCode { get; set; }
        public int CompetencyTypeSettingCode { get; set; }
        public int CompetencyCode { get; set; }
        /// <summary>
        /// Float weight with no range check. It is stored separately from
        /// CompetencyTypeSetting.Weight, so the two can differ.
        /// </summary>
        public float Weight { get; set; }
        #endregion

        #region NavigationProperties
        public virtual CompetencyTypeEvaluation CompetencyTypeEvaluation { get; set; }
        public virtual CompetencyTypeSetting CompetencyTypeSetting { get; set; }
        public virtual Competency Competency { get; set; }
        public virtual ICollection<CompetencyElementEvaluation> CompetencyElementEvaluations { get; set; }
        public virtual ICollection<CompetencyEvaluationCourse> CompetencyEvaluationCourses { get; set; }
        #endregion
    }
}
