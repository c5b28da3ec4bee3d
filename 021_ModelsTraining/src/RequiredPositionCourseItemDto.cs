/*
 * One course and its category, applied at once to lists of position codes, employee codes and
 * section codes.
 */
using System.Collections.Generic;
using FluentValidation;

namespace Models.Training
{
    public sealed class RequiredPositionCourseItemDto
    {
        public int CourseCode { get; set; }
        public int CourseCategoryCode { get; set; }
        public List<string> PositionCodes { get; set; }
        public List<int> EmployeeCodes { get; set; }
        public List<string> SectionCodes { get; set; }
    }
}
