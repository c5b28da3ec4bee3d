namespace DAL.PMS
{
    /// <summary>
    /// حالة الاحالة لاجازة العمل
    /// </summary>
    public enum ForwardStatus
    {
        /// <summary>
        /// معلقة
        /// </summary>
        Pending=1,
        /// <summary>
        /// محولة
        /// </summary>
        DonByForward=2,
        /// <summary>
        /// محجوبة
        /// </summary>
        BlockByManger=3
    }
}
