/*
 * Links one position, keyed by a string code, to an appraisal element, with a selection flag and
 * the position's name.
 */
namespace Models.PMS.Appraisal
{
    public class AppraisalElementPositionDto
    {
        public int AppraisalElementPositionCode { get; set; }
        public int AppraisalElementCode { get; set; }
        public string PositionCode { get; set; }
        public bool IsSelected { get; set; }
        public string PositionName { get; set; }
    }
}
