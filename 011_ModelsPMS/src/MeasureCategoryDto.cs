/*
 * Editable measure category with bilingual names, entry start and end dates and CreateModifyDto
 * audit data; MeasureCategoryValidator checks its names.
 */
using SharedKernel.Global.Dto;
using System;

namespace Models.PMS
{
    public class MeasureCategoryDto
    {
        public int? MeasureCategoryCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
        public DateTime EntryStartDate { get; set; }
        public DateTime EntryEndDate { get; set; }

        public CreateModifyDto Audit { get; set; }
    }
}
