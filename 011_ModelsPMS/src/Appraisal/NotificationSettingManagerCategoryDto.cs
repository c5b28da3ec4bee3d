/*
 * Links one appraisal category to a manager notification setting; the two navigation properties
 * can carry both related records.
 */
namespace Models.PMS.Appraisal
{
    public class NotificationSettingManagerCategoryDto
    {
        public int Id { get; set; }
        public int NotificationSettingManagerCode { get; set; }
        public int AppraisalCategoryCode { get; set; }
        // To Get Category Name
        public AppraisalCategoryDto AppraisalCategory { get; set; }
        public NotificationSettingManagerDto NotificationSettingManager { get; set; }
    }
}
