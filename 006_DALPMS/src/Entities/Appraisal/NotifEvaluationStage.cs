/*
 * A named notification stage with an IsSendToHr flag and no navigation properties.
 */
namespace DAL.PMS.Entities.Appraisal
{
    public class NotifEvaluationStage
    {
        public int NotifEvaluationStageCode { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
        public bool IsSendToHr { get; set; }


    }
}
