/*
 * Base set of course details, all held as strings, dates and codes included, and inherited by the
 * registration and publish field classes.
 */
namespace Models.Training
{
    public class TrainingFields
    {
        public string CourseCode { get; set; }
        public string CourseName { get; set; }
        public string CoursePlanNumber { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
    }
}
