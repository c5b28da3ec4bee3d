/*
 * Links one department to a related department and carries that department's name, a selection
 * flag and nested section relationship rows. Hijri-aware creation fields come from
 * CreationHijriDto.
 */
using SharedKernel.Global.Dto;
using System.Collections.Generic;

namespace Models.PMS.Appraisal
{
    public class DepartmentRelationshipDto : CreationHijriDto
    {
        public int DepartmentRelationshipCode { get; set; }

        public string DepartmentCode { get; set; }

        public string RelatedDepartmentCode { get; set; }

        public string RelatedDepartmentName { get; set; }

        public bool IsSelected { get; set; }

        public List<SectionRelationshipDto> SectionRelationships { get; set; }

        /// <summary>
        /// The section relationship list starts empty, not null, so callers can add or enumerate
        /// rows immediately.
        /// </summary>
        public DepartmentRelationshipDto()
        {
            SectionRelationships = new List<SectionRelationshipDto>();
        }
    }
}
