/*
 * Department record with English and Arabic names, a closed flag that may be unset, and an
 * optional manager code. It has a navigation up to its Division and a collection of its Sections.
 */
using System.Collections.Generic;

#nullable disable

namespace SharedKernel.Global.Entities
{
    public class Department
    {
        public string DepartmentCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string DivisionCode { get; set; }
        public bool? Closed { get; set; }
        public string TempSort { get; set; }
        public int? ManagerCode { get; set; }

        public virtual Division Division { get; set; }
        public virtual ICollection<Section> Sections { get; set; }
    }
}
