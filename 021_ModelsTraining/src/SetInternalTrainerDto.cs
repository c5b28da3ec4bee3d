/*
 * Pairs an employee code with a true or false status flag.
 */
namespace Models.Training
{
   public class SetInternalTrainerDto
    {
        public int EmployeeCode { get; set; }
        public bool Status { get; set; }
    }
}
