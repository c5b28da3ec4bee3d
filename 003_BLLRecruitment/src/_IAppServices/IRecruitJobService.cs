/*
 * Declares the recruitment job service contract. It covers job lookup and paged search, publishing
 * a job online and choosing which of its columns show online, and the applications made for a job.
 * It also covers foreigner users tied to a job with their stages, and the document types a job
 * needs. Almost every member after the basic lookups is keyed by recruitJobCode and all are
 * synchronous; the interface extends ILogData.
 */
using Models.Recruitment;
using SharedKernel.Recruitment;
using DALTATO.ExtensionMethods.Paging;
using SharedKernel.Global.Dto;
using System.Collections.Generic;

namespace BLL.Recruitment._IAppServices
{
    public interface IRecruitJobService : ILogData
    {
        RecruitJobDto GetById(int id);
        IList<RecruitJobDto> GetAll();
        PagingResult<RecruitJobDto> GetAllSearch(QuickSearchDto search);
        /// <summary>
        /// A caller that omits id passes 0; Save, Remove and PublishOnline all return an int.
        /// </summary>
        int Save(RecruitJobDto model, int id = 0);
        int Remove(int id);
        PagingResult<RecruitJobDto> GetRecruitJobDetial(RecruitJobSearch search);
        /// <summary>
        /// recruitJobCode is nullable here, unlike the other job-keyed members.
        /// </summary>
        List<RecruitJobStagesDto> GetPersonalInterviewStagesRecJob(int? recruitJobCode);
        List<ApplyForJobDto> GetApplyForJobListByRecruitJobCode(int recruitJobCode);
        ApplyForJobDto GetApplyForJobById(int applyJobCode);
        int PublishOnline(int recruitJobCode); 
        string GetRecruitJobPositionName(int recruitJobCode);
        List<RecruitJobOnlineColumnDto> GetRecruitJobOnlineColumns(int recruitJobCode);
        int SaveFieldsDisplayOnline(List<RecruitJobOnlineColumnDto> lstRecruitJobOnlineColumn);
        List<RecruitJobListDto> GetOnlineJobs();
        List<ForeignerUserListDto> GetForeignerUser();
        ForeignerUserOutPutDto GetForeignerUserByCode(int foreignerUserCode);
        ApiForeignerUserAndCandidatesCustom GetForeignerUserAndDetailsById(int foreignerUserCode);
        List<ForeignerJobStagesDto> GetForeignerJobStage(int recruitJobCode, int foreignerUserCode);
        bool IsRecJobSubmitedInApplyForJob(int recruitJobCode);
        List<ForeignerUserListDto> GetForeignerUserByRecruitJobCode(int recruitJobCode);
        List<string> GetRecruitJobPositionCodeList(int recruitJobCode);
        /// <summary>
        /// Country, educations and nationalities each come back as a single string, whereas
        /// position codes come back as a list of strings.
        /// </summary>
        string GetRecruitJobCountry(int recruitJobCode);
        string GetRecruitJobEducations(int recruitJobCode);
        string GetRecruitJobNationalities(int recruitJobCode);
        RecruitJobDetailsDto GetJobDetails(int id);
        List<JobDocumentsTypesDto> GetRecruitJobDocumentTypes(int recruitJobCode);
        /// <summary>
        /// Returns nothing, unlike SaveFieldsDisplayOnline, which returns an int; the selection
        /// arrives as a plain int array.
        /// </summary>
        void SaveJobDocumentTypes(int recruitJobCode, int[] selectedIds);
    }
}
