namespace DAL.PMS
{
    /// <summary>
    /// نوع الموافقة
    /// </summary>
    public enum ApproveStatus
    {
        /// <summary>
        /// معتمد
        /// </summary>
        Approved=1,
        /// <summary>
        /// غير معتمد يرجع للموظف
        /// </summary>
        Return=2
    }
}
