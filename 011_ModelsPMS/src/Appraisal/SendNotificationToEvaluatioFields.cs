/*
 * Text values for an evaluation notification: Arabic and English type names and both period dates,
 * held as strings.
 */
namespace Models.PMS.Appraisal
{
    public class SendNotificationToEvaluatioFields
    {
        public string EvaluationTypeAr { get; set; }
        public string EvaluationTypeEn { get; set; }
        public string PeriodFromDate { get; set; }
        public string PeriodToDate { get; set; }
    }
}
