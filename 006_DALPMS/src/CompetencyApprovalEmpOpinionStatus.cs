namespace DAL.PMS
{
    /// <summary>
    /// حالة رأي الموظف في اعتماد التقييم بالكفاءات
    /// </summary>
    public enum CompetencyApprovalEmpOpinionStatus
    {
        /// <summary>
        /// لا يوجد اجراء مطلوب
        /// </summary>
        NoActionNeeded,
        /// <summary>
        /// معلق
        /// </summary>
        Pending,
        /// <summary>
        /// تم اتخاذ الاجراء
        /// </summary>
        ActionTaken
    }
}
