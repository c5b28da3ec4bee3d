namespace DAL.PMS
{
    /// <summary>
    /// انواع مقيمي المدراء
    /// </summary>
   public enum ManagerEvaluatorTypes
    {
        /// <summary>
        /// هرمية
        /// </summary>
        Hierarchy =1,
        /// <summary>
        /// مستخدم محدد
        /// </summary>
        SpecificUser = 2
    }
}
