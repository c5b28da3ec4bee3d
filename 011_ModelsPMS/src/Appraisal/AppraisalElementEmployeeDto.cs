/*
 * Links one employee to an appraisal element, with a selection flag and the employee's display
 * name.
 */
namespace Models.PMS.Appraisal
{
    public class AppraisalElementEmployeeDto
    {
        public int AppraisalElementEmployeeCode { get; set; }
        public int AppraisalElementCode { get; set; }
        public int EmployeeCode { get; set; }
        public bool IsSelected { get; set; }
        public string EmployeeName { get; set; }
    }
}
