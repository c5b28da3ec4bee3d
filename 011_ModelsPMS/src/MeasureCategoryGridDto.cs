/*
 * Has MeasureCategoryDto's fields minus the Audit object, so each row carries only the code, names
 * and entry dates.
 */
using System;

 namespace Models.PMS
{
    public class MeasureCategoryGridDto
    {
        public int? MeasureCategoryCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
        public DateTime EntryStartDate { get; set; }
        public DateTime EntryEndDate { get; set; }
    }
}
