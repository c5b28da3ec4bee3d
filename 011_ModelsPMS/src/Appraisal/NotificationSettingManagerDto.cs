/*
 * Defines a manager notification window for an evaluation type by start and end date, together
 * with the categories it covers.
 */
using System;
using System.Collections.Generic;

namespace Models.PMS.Appraisal
{
    public class NotificationSettingManagerDto
    {
        public int NotificationSettingManagerCode { get; set; }
        public int EvaluationTypeCode { get; set; }
        public DateTime NotificationStartDate { get; set; }
        public DateTime NotificationEndDate { get; set; }
        // To Get Categories of setting
        public List<NotificationSettingManagerCategoryDto> NotificationSettingManagerCategories { get; set; }
    }
}
