namespace DAL.PMS
{
    /// <summary>
    /// مؤشرات الموظف الاعتماد
    /// </summary>
    public enum AppraisalEmployeeKPIStatus
    {
        /// <summary>
        /// تم التحقق
        /// </summary>
        Verify = 1,
        /// <summary>
        /// تم الإرسال
        /// </summary>
        Submit = 2
    }
}
