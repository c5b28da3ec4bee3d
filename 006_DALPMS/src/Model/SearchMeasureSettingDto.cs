/*
 * Extends QuickSearchDto with optional measure type and measure category filter codes.
 */
using SharedKernel.Global.Dto;

namespace DAL.PMS.Model
{
    public class SearchMeasureSettingDto : QuickSearchDto
    {
        public int? SrchMeasureTypeCode { get; set; }
        public int? SrchMeasureCategoryCode { get; set; }
    }
}
