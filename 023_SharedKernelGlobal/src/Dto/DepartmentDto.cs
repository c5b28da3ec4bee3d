/*
 * Carries one department with an upward Division reference and a downward Sections collection.
 * Because DivisionDto and SectionDto can point back, a filled graph contains cycles.
 */
using System.Collections.Generic;
namespace SharedKernel.Global.Dto
{
    public class DepartmentDto
    {
        public string DepartmentCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string DivisionCode { get; set; }
        public bool? Closed { get; set; }
        public string TempSort { get; set; }
        public int? ManagerCode { get; set; }

        public virtual DivisionDto Division { get; set; }
        public virtual ICollection<SectionDto> Sections { get; set; }
    }
}
