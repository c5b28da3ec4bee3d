/*
 * Flat department row whose only reference points upward to DivisionListDto, which holds no
 * collections, so this graph cannot loop back.
 */
namespace SharedKernel.Global.Dto
{
    public class DepartmentListDto
    {
        public string DepartmentCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string DivisionCode { get; set; }
        public bool? Closed { get; set; }
        public string TempSort { get; set; }
        public int? ManagerCode { get; set; }

        public virtual DivisionListDto Division { get; set; }
    }
}
