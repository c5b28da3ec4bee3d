namespace DAL.PMS
{
    /// <summary>
    /// نوع بداية اضافة الهرمية التنظيمية DAL.PMS.ConfigParameter
    /// </summary>
    public enum AddOrganizationStructureFrom:int
    {
        /// <summary>
        /// الكل
        /// </summary>
        Default = 68,
        /// <summary>
        /// ادارة الفرع
        /// </summary>
        Org9 = 69,
        /// <summary>
        /// القسم
        /// </summary>
        Org8 = 70,
        /// <summary>
        /// الوحدة
        /// </summary>
        Org7 = 71,
        /// <summary>
        /// الشعبة
        /// </summary>
        Org6 = 72,
        /// <summary>
        /// الادارة
        /// </summary>
        Org5= 73,
        /// <summary>
        /// الدائرة
        /// </summary>
        Org4= 74,
    }
}
