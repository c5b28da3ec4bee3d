/*
 * A plain data holder that pairs an appraisal element code with a section code and section name,
 * plus two boolean flags; it has no behavior.
 */
namespace Models.PMS.Appraisal
{
    public class AppraisalElementSectionDto
    {
        public int AppraisalElementSectionCode { get; set; }

        public int AppraisalElementCode { get; set; }

        public string SectionCode { get; set; }

        public bool ForAllPosition { get; set; }

        public bool IsSelected { get; set; }

        public string SectionName { get; set; }
    }
}
