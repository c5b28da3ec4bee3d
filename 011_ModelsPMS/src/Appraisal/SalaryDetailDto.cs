/*
 * Carries an employee's total salary and an amount.
 */
namespace Models.PMS.Appraisal
{
    public class SalaryDetailDto
    {
        public int EmployeeCode { get; set; }
        public double TotalSalary { get; set; }
        public double Amount { get; set; }
    }
}
