/*
 * Extends the quick-search model with optional filters for appraisal elements by section,
 * category, position, employee and element type, plus the requesting user's code and employee
 * list.
 */
using System.Collections.Generic;

namespace Models.PMS.Appraisal
{
    public class AppraisalElementSearch : SharedKernel.Global.Dto.QuickSearchDto
    {
        public string SrchSectionCode { get; set; }
        public int? SrchAppraisalCategoryCode { get; set; }
        public string SrchPositionCode { get; set; }
        public int? SrchEmployeeCode { get; set; }
        public int? SrchElementTypeCode { get; set; }
        public List<int> UserEmployees { get; set; }
        public int UserCode { get; set; }
    }
}
