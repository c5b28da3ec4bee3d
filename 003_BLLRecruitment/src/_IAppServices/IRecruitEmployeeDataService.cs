using Models.Recruitment;

namespace BLL.Recruitment._IAppServices
{
    /// <summary>
    /// Recruit Employee Data Service
    /// </summary>
    public interface IRecruitEmployeeDataService : ILogData
    {
        /// <summary>
        /// Get Recruit Employee Contacts
        /// </summary>
        /// <param name="employeeCode"></param>
        /// <returns></returns>
        List<RecruitEmployeeContactDto> GetRecruitEmployeeContacts(int employeeCode);

        /// <summary>
        /// Get Recruit Employee References
        /// </summary>
        /// <param name="employeeCode"></param>
        /// <returns></returns>
        List<RecruitEmployeeReferenceDto> GetRecruitEmployeeReferences(int employeeCode);

        /// <summary>
        /// Get Recruit Employee Experiances
        /// </summary>
        /// <param name="employeeCode"></param>
        /// <returns></returns>
        List<RecruitEmployeeExperianceDto> GetRecruitEmployeeExperiances(int employeeCode);

        /// <summary>
        /// Get Recruit Employee Educations
        /// </summary>
        /// <param name="employeeCode"></param>
        /// <returns></returns>
        List<RecruitEmployeeEducationDto> GetRecruitEmployeeEducations(int employeeCode);

        /// <summary>
        /// Get Recruit Employee Skills
        /// </summary>
        /// <param name="employeeCode"></param>
        /// <returns></returns>
        List<RecruitEmployeeSkillDto> GetRecruitEmployeeSkills(int employeeCode);

        /// <summary>
        /// Get Recruit Employee Trainings
        /// </summary>
        /// <param name="employeeCode"></param>
        /// <returns></returns>
        List<RecruitEmployeeTrainingDto> GetRecruitEmployeeTrainings(int employeeCode);

        /// <summary>
        /// Get Recruit Employee Certificates
        /// </summary>
        /// <param name="employeeCode"></param>
        /// <returns></returns>
        List<RecruitEmployeeCertificateDto> GetRecruitEmployeeCertificates(int employeeCode);

        /// <summary>
        /// Edit Foreign User
        /// </summary>
        /// <param name="model"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        int EditForeignerUser(ForeignerUserDto model, int id = 0);

        /// <summary>
        /// Forgot Password
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        int ForgotPassword(ForeignerUserResetPasswordDto model);


        /// <summary>
        /// Get Recruit Employee By Foreigner User
        /// </summary>
        /// <param name="foreignerUserCode"></param>
        /// <returns></returns>
        RecruitEmployeeDto GetRecruitEmployeeByForeignerUser(int foreignerUserCode);


        /// <summary>
        /// Get Employee Experiance
        /// </summary>
        /// <param name="recruitExperianceCode"></param>
        /// <returns></returns>
        RecruitEmployeeExperianceDto GetEmployeeExperiance(int recruitExperianceCode);
    }
}
