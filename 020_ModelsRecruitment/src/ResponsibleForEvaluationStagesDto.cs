/*
 * Describes a user who may be responsible for evaluation stages, with the user's employee and
 * security group details. A second type pairs one user code with a checked flag.
 */
namespace Models.Recruitment
{
    public class ResponsibleForEvaluationStagesDto
    {
        public int SecurityUserCode { get; set; }
        public string UserName { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; }
        public bool RecruitResponsibleInterview { get; set; }
        public int EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public string SecurityGroupName { get; set; }
    }

    public class ResponsibleForEvaluationStagesPutDto
    {
        public int userCode { get; set; }
        public bool isChecked { get; set; }
    }
}
