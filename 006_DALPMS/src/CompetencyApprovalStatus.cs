namespace DAL.PMS
{
    /// <summary>
    /// حالة اعتماد التقييم بالكفاءات
    /// </summary>
    public enum CompetencyApprovalStatus
    {
        /// <summary>
        /// مفتوح
        /// </summary>
        Open=0,
        /// <summary>
        /// معلق
        /// </summary>
        Pending=1,
        /// <summary>
        /// معتمد
        /// </summary>
        Approved=2,
        /// <summary>
        /// معاد
        /// </summary>
        Inverse=3
    }
}
