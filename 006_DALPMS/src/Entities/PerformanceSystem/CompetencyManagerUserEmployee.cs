/*
 * Adds one employee code to a manager user's evaluation list, with one row per employee and
 * duplicates not blocked here.
 */
namespace DAL.PMS.Entities.PerformanceSystem
{
    public class CompetencyManagerUserEmployee
    {
        #region Properties

        public int CompetencyManagerUserEmployeeCode { get; set; }

        public int CompetencyManagerUserCode { get; set; }

        public int EmployeeCode { get; set; }

        #endregion Properties

        #region Navigation Properties

        public virtual CompetencyManagerUser CompetencyManagerUser { get; set; }

        #endregion Navigation Properties
    }
}
