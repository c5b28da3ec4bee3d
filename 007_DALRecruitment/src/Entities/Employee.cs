/*
 * Minimal employee entity holding names, an email address and a string division code.
 */
namespace DAL.Recruitment.Entities;

public class Employee
{
    public int EmployeeCode { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }

    public string EMail { get; set; }

    public string DivisionCode { get; set; }
}
