using System;

namespace DAL.PMS
{
    /// <summary>
    /// نوع تصنيف الكفاءة Enum
    /// </summary>
    public enum CompetencyCategoryType
    {
        /// <summary>
        /// الفريق
        /// </summary>
        MYTeams=2,
        /// <summary>
        /// موظف
        /// </summary>
        Self=1,
        /// <summary>
        /// الكل
        /// </summary>
        All=3,
        Core=4
    }
}
