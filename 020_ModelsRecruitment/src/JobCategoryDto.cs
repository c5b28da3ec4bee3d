/*
 * Carries a job category's nullable code, its English and Arabic names and a shared audit object.
 */
using SharedKernel.Global.Dto;

namespace Models.Recruitment
{
    public class JobCategoryDto
    {
        public int? JobCategoryCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public CreateModifyDto Audit { get; set; }
    }
}
