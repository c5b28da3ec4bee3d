/*
 * Catalog entry for a company goal, with English and Arabic names and descriptions, a measure tool
 * and CreateModify audit data. Goal-setting details reference it.
 */
using SharedKernel.Global.Entities;
using System.Collections.Generic;

namespace DAL.PMS.Entities.PerformanceSystem
{
    public class CompanyGoal : IAudit
    {
        #region Properties

        public int CompanyGoalCode { get; set; }

        /// <summary>
        /// Non-nullable int, so a new instance holds 0 until it is set.
        /// </summary>
        public int MeasureToolCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }

        public string DescriptionAr { get; set; }
        public string DescriptionEn { get; set; }
        #endregion Properties
        #region Navigation Properties
        public virtual CreateModify Audit { get; set; }


        public virtual MeasureTool MeasureTool { get; set; }

        public virtual ICollection<AppraisalGoalSettingDetail> AppraisalGoalSettingDetails { get; set; }

        #endregion Navigation Properties
    }
}
