/*
 * Names a responsible manager for a goal-setting detail by department, manager user and position.
 */
namespace DAL.PMS.Entities.PerformanceSystem
{
    public class AppraisalGoalSettingResponsible
    {
        #region Properties

        public int AppraisalGoalSettingResponsibleCode { get; set; }

        public int AppraisalGoalSettingDetailCode { get; set; }

        /// <summary>
        /// A string code, so matching it against DepartmentCode values elsewhere is a text
        /// comparison. It is spelled DeparmentCode, and queries must use that name as it stands.
        /// </summary>
        public string DeparmentCode { get; set; }

        public int MangerUserCode { get; set; }
        public string PositionCode { get; set; }

        #endregion Properties

        #region Navigation Properties

        public virtual AppraisalGoalSettingDetail AppraisalGoalSettingDetail { get; set; }

        #endregion Navigation Properties
    }
}
