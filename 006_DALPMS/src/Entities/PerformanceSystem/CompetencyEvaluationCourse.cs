/*
 * Records a course suggested for a competency evaluation, with a comment, the evaluator and a
 * date. It keeps a CompetencyTypeSettingCode but navigates only to CompetencyEvaluation.
 */
using System;

namespace DAL.PMS.Entities.PerformanceSystem
{
    public class CompetencyEvaluationCourse
    {
        #region propeties

        public int CompetencyEvaluationCourseCode { get; set; }

        public int CompetencyEvaluationCode { get; set; }

        public int CompetencyTypeSettingCode { get; set; }

        public string Course { get; set; }

        public string Comment { get; set; }

        public int EvaluationBy { get; set; }

        public DateTime EvaluationDate { get; set; }

        #endregion

        #region NavigationProperties

        public virtual CompetencyEvaluation CompetencyEvaluation { get; set; }

        #endregion
    }
}
