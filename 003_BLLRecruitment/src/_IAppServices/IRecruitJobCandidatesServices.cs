using DAL.Recruitment.Entities;
using DAL.Recruitment.Models;
using Models.Recruitment;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Recruitment._IAppServices
{
    /// <summary>
    /// Recruit Job Candidates Services
    /// </summary>
    public interface IRecruitJobCandidatesServices : ILogData
    {
        #region General

        /// <summary>
        /// Get All
        /// </summary>
        /// <returns></returns>
        IList<RecruitJobCandidatesDto> GetAll();

        /// <summary>
        /// Get Candidates 
        /// </summary>
        PagingResult<RecruitJobCandidatesDto> GetCandidates(RecruitJobCandidatesSearchDto search);

        /// <summary>
        /// Get By Id
        /// </summary>
        RecruitJobCandidatesDto GetById(int id);

        /// <summary>
        /// Get
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        RecruitEmployeeDto GetCandidateDetails(int id);

        /// <summary>
        /// Save
        /// </summary>
        int Save(ApplyForJobDto model, int id = 0);

        /// <summary>
        /// Remove
        /// </summary>
        int Remove(int id);

        #endregion General

        /// <summary>
        /// Get Max Total Grade
        /// </summary>
        /// <param name="recruitJobCode"></param>
        /// <returns></returns>
        int? GetMaxTotalGrade(int recruitJobCode);

        /// <summary>
        /// Get Apply For Job Lst By Idz
        /// </summary>
        /// <param name="idz"></param>
        /// <returns></returns>
        List<ApplyForJobDto> GetApplyForJobLstByIdZ(List<int?> idz);

        /// <summary>
        /// Update Evaluation Status
        /// </summary>
        void UpdateEvaluationStatus(List<ApplyForJobDto> lstRecruitJobCandidates, DateTime currentDate, string currentDateHijri, int actionBy);


        /// <summary>
        /// Sent Email RecruitEvaluation
        /// </summary>
        void SentEmailRecruitEvaluation(int foreignerUserCode, int applyForJobCode, byte? generalTypeCode, int evaluationStatus);

        /// <summary>
        /// Get Lst Recruit Job Question
        /// </summary>
        /// <param name="recruitJobCode"></param>
        /// <returns></returns>
        IList<RecruitJobQuestionWithNavDto> GetLstRecruitJobQuestion(int recruitJobCode);

        /// <summary>
        /// Get Lst Recruit Job Answer
        /// </summary>
        /// <param name="foreignerUserCode"></param>
        /// <param name="recruitJobCode"></param>
        /// <returns></returns>
        List<RecruitJobAnswerDto> GetLstRecruitJobAnswer(int foreignerUserCode, int recruitJobCode);

        /// <summary>
        /// Get Job Name
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        string GetJobName(int id);

        /// <summary>
        /// Get Candidate Name
        /// </summary>
        /// <param name="foreignerUserCode"></param>
        /// <returns></returns>
        string GetCandidateName(int foreignerUserCode);

        /// <summary>
        /// Candidate Question Answer
        /// </summary>
        /// <param name="foreignerUserCode"></param>
        /// <param name="recruitJobCode"></param>
        /// <returns></returns>
        CandidateQuestionAnswerDto CandidateQuestionAnswer(int foreignerUserCode, int recruitJobCode);
    }
}
