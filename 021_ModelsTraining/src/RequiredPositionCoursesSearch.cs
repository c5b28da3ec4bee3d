/*
 * Search criteria on top of the quick-search fields: optional course, position, employee, section
 * and acting-user filters, plus a paging request.
 */
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods.Paging;

namespace Models.Training
{
    public sealed class RequiredPositionCoursesSearch : QuickSearchDto
    {
        public int? CourseCode { get; set; }

        public string? SrchPositionCode { get; set; }

        public int? SrchEmployeeId { get; set; }

        public string? SrchSection { get; set; }

        public int? ActionBy { get; set; }
        public PagingRequest PagingRequest { get; set; }
    }
}
