namespace DAL.PMS
{
    /// <summary>
    /// انواع القواعد لقواعد القسم
    /// </summary>
    public enum CompetencyRules
    {
        /// <summary>
        /// مؤشرات
        /// </summary>
        Indicators=1,
        /// <summary>
        /// قواعد
        /// </summary>
        Rules=2,
        /// <summary>
        /// مكافأة
        /// </summary>
        Bonus=3
    }
}
