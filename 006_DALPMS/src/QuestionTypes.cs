using System;

namespace DAL.PMS
{
    /// <summary>
    /// inf انواع الاسئلة
    /// </summary>
    public enum QuestionTypes
    {
        /// <summary>
        /// Open Questions اسئلة مفتوحة
        /// </summary>
        OpenQuestion = 1,
        /// <summary>
        /// Closed Questions اسئلة مغلقة
        /// </summary>
        ClosedQuestion = 2,
        /// <summary>
        /// Numeric Range Questions اسئلة بمدى رقمي
        /// </summary>
        NumRangeQuestion = 3,
        /// <summary>
        /// Date Range Questions  اسئلة بمدى تاريخي
        /// </summary>
        DateRangeQuestion = 4,
        /// <summary>
        /// Multiple Choice Questions اسئلة بخيارات متعددة
        /// </summary>
        MultiChoiceQuestion = 5,
        /// <summary>
        /// Rating Scale Questions اسئلة مقياس يتصف بدرجات تقييمية
        /// </summary>
        RatingQuestion = 6,
        /// <summary>
        /// اسئلة ترتيب
        /// </summary>
        RankingQuestions =7
    }
}
