/*
 * Slim section row that links only upward, through DepartmentListDto to DivisionListDto, so its
 * graph has no cycles. DivisionCode is also kept directly.
 */
namespace SharedKernel.Global.Dto
{
    public class SectionListDto
    {
        public string SectionCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string DepartmentCode { get; set; }
        public string DivisionCode { get; set; }
        public virtual DepartmentListDto Department { get; set; }
    }
}
