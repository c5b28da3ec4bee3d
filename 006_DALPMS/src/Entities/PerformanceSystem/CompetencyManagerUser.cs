/*
 * Names one user as a competency evaluator under a manager evaluation, with an optional list of
 * employees.
 */
using System.Collections.Generic;

namespace DAL.PMS.Entities.PerformanceSystem
{
    public class CompetencyManagerUser
    {
        #region Properties

        public int CompetencyManagerUserCode { get; set; }

        public int CompetencyTypeSettingDetailCode { get; set; }

       

        public int UserCode { get; set; }

       
        /// <summary>
        /// A boolean stored beside the explicit employee list; nothing here clears or ignores that
        /// list when it is true.
        /// </summary>
        public bool EvaluateAllEmployee { get; set; }
        #endregion Properties
        #region Navigation Properties
        public virtual ICollection<CompetencyManagerUserEmployee> CompetencyManagerUserEmployees { get; set; }
        public virtual CompetencyManagerEvaluation CompetencyManagerEvaluation { get; set; }

        #endregion Navigation Properties
    }
}
