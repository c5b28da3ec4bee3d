/*
 * Holds an employee's registration in a course plan, storing the status as an int and exposing it
 * as the shared RegistrationStatus enum. GetRegistrationStatusName turns an enum value into
 * localized text from the training resources.
 */
using Models.Training.Resource;
using SharedKernel.Global.Dto;
using SharedKernel.Training;

namespace Models.Training
{
    public class CoursePlanRegistrationDto
    {
        public int? CoursePlanRegistrationCode { get; set; }
        public int CoursePlanCode { get; set; }
        public int EmployeeCode { get; set; }
        public int RegistrationStatus { get; set; }

        /// <summary>
        /// A plain cast with no range check, so an int with no matching member still yields an enum
        /// value.
        /// </summary>
        public SharedKernel.Training.RegistrationStatus RegistrationStatusEnum
        {
            get { return (SharedKernel.Training.RegistrationStatus)RegistrationStatus; }
        }
        public CreateModifyDto Audit { get; set; }

        public CoursePlanDto CoursePlan { get; set; }
        public EmployeeListDto Employee { get; set; }

        /// <summary>
        /// Only NotRegistered, WaitingList and Basic map to text; any other value gives an empty
        /// string.
        /// </summary>
        public static string GetRegistrationStatusName(SharedKernel.Training.RegistrationStatus registrationStatusEnum)
        => registrationStatusEnum switch
        {
            SharedKernel.Training.RegistrationStatus.NotRegistered => TrainingCommonRes.RegistrationStatus_NotRegistered,
            SharedKernel.Training.RegistrationStatus.WaitingList => TrainingCommonRes.RegistrationStatus_WaitingList,
            SharedKernel.Training.RegistrationStatus.Basic => TrainingCommonRes.RegistrationStatus_Basic,
            _ => string.Empty
        };

    }
}
