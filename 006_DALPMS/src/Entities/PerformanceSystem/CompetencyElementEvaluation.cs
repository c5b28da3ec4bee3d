/*
 * Stores one evaluator's result for a competency element within a competency evaluation. It holds
 * the evaluator comment, a submit flag and the employee's optional opinion and comment.
 */
using System;

namespace DAL.PMS.Entities.PerformanceSystem
{
    public class CompetencyElementEvaluation
    {
        #region Properties

        public int CompetencyElementEvaluationCode { get; set; }

        public int CompetencyEvaluationCode { get; set; }

        public int CompetencyElementCode { get; set; }

        /// <summary>
        /// Byte result from 0 to 255; no scale is checked here.
        /// </summary>
        public byte Result { get; set; }

        public string Comment { get; set; }

        public bool Submit { get; set; }

        /// <summary>
        /// Nullable, so null differs from status 0.
        /// </summary>
        public byte? EmployeeOpinionStatus { get; set; }

        public string EmployeeComment { get; set; }

        public int EvaluationBy { get; set; }

        public DateTime EvaluationDate { get; set; }

        #endregion

        #region Navigation Properties

        public virtual CompetencyEvaluation CompetencyEvaluation { get; set; }

        public virtual CompetencyElement CompetencyElement { get; set; }

        #endregion
    }
}
