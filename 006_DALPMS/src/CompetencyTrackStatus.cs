using System;

namespace DAL.PMS
{
    /// <summary>
    /// حالة الكفاءة Enum لتصنيف الملاحظات
    /// </summary>
    public enum CompetencyTrackStatus
    {
        /// <summary>
        /// معلق
        /// </summary>
        Pending=0,
        /// <summary>
        /// معتمد
        /// </summary>
        Approved=1,
        /// <summary>
        /// معاد
        /// </summary>
        Inverse=2
    }
}
