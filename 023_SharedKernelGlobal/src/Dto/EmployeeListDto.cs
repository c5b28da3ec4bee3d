/*
 * Slim employee row holding only the code, Name and Arabic_Name.
 */
namespace SharedKernel.Global.Dto
{
    public class EmployeeListDto
    {
        public int EmployeeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
