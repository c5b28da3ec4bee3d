namespace DAL.PMS
{
    /// <summary>
    /// فئات تقييم أداء الموظف
    /// </summary>
    public enum EvaluationCategories
    {
        /// <summary>
        /// مؤشرات الأداء KPI
        /// </summary>
        KPI=1,
        /// <summary>
        /// الكفاءات و السلوكيات
        /// </summary>
        Competency=2,
        /// <summary>
        /// الكل
        /// </summary>
        All=3
    }
}
