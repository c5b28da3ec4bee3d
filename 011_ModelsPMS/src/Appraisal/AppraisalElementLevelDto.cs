/*
 * Holds one level's Arabic and English description for an appraisal element, with the level code,
 * a selection flag and the level's name.
 */
namespace Models.PMS.Appraisal
{
    public class AppraisalElementLevelDto
    {
        public int AppraisalElementLevelCode { get; set; }
        public int AppraisalElementCode { get; set; }
        public byte LevelCode { get; set; }
        public string DescriptionAr { get; set; }
        public string DescriptionEn { get; set; }
        public bool IsSelected { get; set; }
        public string LevelName { get; set; }
    }
}
