/*
 * Holds one question attached to a competency type setting detail: the two foreign-key codes, an
 * optional grade, a mandatory flag, a kind number and navigation properties to the detail and the
 * template.
 */
using DAL.PMS.Entities.PerformanceSystem;

namespace DAL.PMS.Entities
{
    public class CompetencyTypeSettingQuestion
    {
        public int CompetencyTypeSettingQuestionCode { get; set; }
        public int CompetencyTypeSettingDetailCode { get; set; }
        public int QuestionTemplateCode { get; set; }
        public int? QuestionGrade { get; set; }
        public bool IsMandatoryQuestion { get; set; }
        public int QuestionKind { get; set; }
        public virtual CompetencyTypeSettingDetail CompetencyTypeSettingDetails { get; set; }
        public virtual QuestionTemplate QuestionTemplates { get; set; }
    }
}
