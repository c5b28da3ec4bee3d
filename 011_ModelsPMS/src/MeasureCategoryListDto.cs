/*
 * Same fields as MeasureCategoryGridDto: nullable code, bilingual names and entry start and end
 * dates, with no audit data.
 */
using System;

namespace Models.PMS
{
    public class MeasureCategoryListDto
    {
        public int? MeasureCategoryCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
        public DateTime EntryStartDate { get; set; }
        public DateTime EntryEndDate { get; set; }
    }
}
