namespace DAL.PMS
{
    /// <summary>
    /// دور الموظف اقفال ملاحظات الكفاءات
    /// </summary>
    public enum CompetencyTrackTurn
    {
        /// <summary>
        /// معلق
        /// </summary>
        Pending=0,
        /// <summary>
        /// تم اتخاذ الاجراء
        /// </summary>
        ActionTaken=1
    }
}
