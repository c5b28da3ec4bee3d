namespace DAL.PMS
{
    /// <summary>
    /// أكواد النظم التابعة
    /// </summary>
    public enum SystemMenuCode
    {
        /// <summary>
        /// التابع - الحكومة - نظام الاداء
        /// </summary>
        PerformanceSystemPMS = 1094,
    }
}
