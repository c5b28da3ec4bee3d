namespace DAL.PMS
{
    /// <summary>
    /// نوع الخضوع للتقييم
    /// </summary>
    public enum SubjectToEvaluateEnum
    {
        /// <summary>
        /// خاضع للتقييم
        /// </summary>
        Subject = 1,
        /// <summary>
        /// غير خاضع للتقييم
        /// </summary>
        NotSubject = 2
    }
}
