/*
 * Pairs a section with a related section under a department relationship, with the related
 * section's name and a selection flag.
 */
using FluentValidation;

namespace Models.PMS.Appraisal
{
    public class SectionRelationshipDto
    {
        public int? SectionRelationshipCode { get; set; }
        public int DepartmentRelationshipCode { get; set; }
        public string SectionCode { get; set; }
        public string RelatedSectionCode { get; set; }
        public string RelatedSectionName { get; set; }
        public bool IsSelected { get; set; }
    }
}
