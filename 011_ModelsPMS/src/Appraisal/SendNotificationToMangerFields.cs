/*
 * Same four text fields as the evaluation notification, used for the manager notification.
 */
namespace Models.PMS.Appraisal
{
    public class SendNotificationToMangerFields
    {
        public string EvaluationTypeAr { get; set; }
        public string EvaluationTypeEn { get; set; }
        public string PeriodFromDate { get; set; }
        public string PeriodToDate { get; set; }
    }
}
