/*
 * Builds and saves the list of interview stages for one candidate on one recruit job, and supplies
 * the candidate and evaluator lists that job-stage screens use. GetForeignerJobStagesSearch merges
 * two sets into one list sorted by step number: the stages already assigned to the candidate,
 * marked selected with their steps and responsible user codes, and every other interview stage,
 * marked unselected. UpdateForeignerJobStages maps an edited list back to entities and commits it.
 * All reads and writes go through repositories on the injected IUnitOfWork.
 */
using AutoMapper;
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using Models.Recruitment;
using DALTATO.DateUtilities;
using System.Collections.Generic;


namespace BLL.Recruitment.AppServices
{
    public class RecruitJobStagesService : IRecruitJobStagesService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        public LogData LogData { get ; set ; }

        public RecruitJobStagesService(IUnitOfWork unitOfWork
            , IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        #region ForeignerJobStage
        public List<ForeignerJobStagesDto> GetForeignerJobStagesSearch(int recruitJobCode, int foreignerUserCode)
        {
            // Applying-stage records are loaded first so that each assigned stage can later be
            // locked when a test result already exists for it.
            List<DAL.Recruitment.Entities.JobApplyingStages> jobApplyingStages = _unitOfWork.RecruitJobStagesRepository
                .GetJobApplyingStages(recruitJobCode, foreignerUserCode).ToList();


            // Assigned stages come back with IsSelected true. The display name is the Arabic name
            // when IsSecondLang is set; both raw names are also kept on the DTO.
            var lstInterviewStages = _unitOfWork.RecruitJobStagesRepository
                .GetForeignerJobStagesSearch(recruitJobCode, foreignerUserCode).Select(p =>
                new ForeignerJobStagesDto
                {
                    PersonalInterviewStageName = SharedKernel.Recruitment.HeaderDataProperties.IsSecondLang ? p.PersonalInterviewStageNavigation.Arabic_Name : p.PersonalInterviewStageNavigation.Name,
                    StepNumber = p.StepNumber,
                    PersonalInterviewStageCode = p.PersonalInterviewStageCode,
                    UserCodeResponsibleInterview = p.UserCodeResponsibleInterview,
                    IsSelected = true,
                    Name = p.PersonalInterviewStageNavigation.Name,
                    Arabic_Name = p.PersonalInterviewStageNavigation.Arabic_Name,
                }
                ).ToList();


            // A candidate with no assigned stages gets an empty list, so the unassigned stages are
            // not offered either.
            if (lstInterviewStages.Count == 0)
                return new List<ForeignerJobStagesDto>();

            lstInterviewStages.ForEach(x =>
            {
                // A stage is locked (CantChange) once any applying record for the same stage code
                // has a non-null TestResult.
                x.CantChange = (jobApplyingStages.Count > 0) && jobApplyingStages.Any(w => w.PersonalInterviewStageCode == x.PersonalInterviewStageCode && w.TestResult != null);
            });


            lstInterviewStages.ForEach(x =>
            {
                // The responsible users are stored as a comma-separated string, so "4,17" becomes
                // [4, 17] and null or empty becomes an empty list. An entry that is not a number,
                // such as "4,x", makes int.Parse throw FormatException.
                x.UserCodeResponsibleList = (string.IsNullOrEmpty(x.UserCodeResponsibleInterview)) ?
                new List<int>() :
                x.UserCodeResponsibleInterview.Split(',')
                .Select(int.Parse).ToList();
            });

            // The assigned codes are passed on so that the repository returns only the remaining
            // stages. Those stages get StepNumber 100, which puts them after assigned steps such
            // as 1, 2 and 3.
            var codeList = lstInterviewStages.Select(x => x.PersonalInterviewStageCode).ToList();

            var allRecrtuitJobStages = _unitOfWork.RecruitJobStagesRepository
                .GetPersonalInterviewStagesNotInJobStages(codeList)
                .Select(p =>
            new ForeignerJobStagesDto
            {
                PersonalInterviewStageCode = p.PersonalInterviewStageCode,
                IsSelected = false,
                PersonalInterviewStageName = SharedKernel.Recruitment.HeaderDataProperties.IsSecondLang ? p.Arabic_Name : p.Name,
                StepNumber = 100,
            }).ToList();

            allRecrtuitJobStages.AddRange(lstInterviewStages);

            // OrderBy is a stable sort, so when steps are equal the unselected stages, which were
            // added first, stay ahead of the selected ones.
            return allRecrtuitJobStages.OrderBy(x => x.StepNumber).ToList();
        }

        public int UpdateForeignerJobStages(List<ForeignerJobStagesDto> lstInterviewStages, int actionBy, DateTime actionDate)
        {
            // The first entry that is not locked is mapped on its own and passed next to the full
            // list. FirstOrDefault gives null when every entry is locked.
            var foreignerJobStage = _mapper
                .Map<DAL.Recruitment.Entities.ForeignerJobStage>(lstInterviewStages.Where(x => !x.CantChange).FirstOrDefault());
            var _lstForeignerJobStages = _mapper.Map<List<DAL.Recruitment.Entities.ForeignerJobStage>>(lstInterviewStages);
            DateTime actionDateGregorian = actionDate;
            // The repository receives the action date in both Gregorian and Hijri form.
            string? actionDateHijry = actionDate.ConvertDateToHijri();
            _unitOfWork.RecruitJobStagesRepository.UpdateForeignerJobStages(_lstForeignerJobStages, foreignerJobStage, actionDateGregorian, actionDateHijry, actionBy);

            return _unitOfWork.Commit();
        }

        #endregion
        #region Job Stages

        public IList<RecruitJobStagesDto> GetRecruitJobStages(int recruitJobCode)
        {
            var lstJobStages = _unitOfWork.RecruitJobStagesRepository.GetRecruitJobStagesByJobCode(recruitJobCode);

            var res = _mapper.Map<IList<DAL.Recruitment.Entities.RecruitJobStages>, IList<RecruitJobStagesDto>>(lstJobStages);

            return res;
        }
        /// <summary>
        /// Two lookups: first the codes of candidates who applied to the job, then those
        /// candidates' user records.
        /// </summary>
        public List<ForeignerUserListDto> GetForeignerUserByRecruitJobCode(int? recruitJobCode)
        {
            var foreignerUserCodeList = _unitOfWork.ApplyForJobsRepository.GetForeignerUserForRecruitJobStage(recruitJobCode);
            var foreignerUsers = _unitOfWork.ForeignerUsersRepository.GetByForeignerUserCodeList(foreignerUserCodeList);

            var res = _mapper.Map<List<ForeignerUserListDto>>(foreignerUsers);

            return res;
        }
        public async Task<List<SharedKernel.Global.Dto.SecurityUserDto>> GetUsersForRecruitMent()
        {
            // Each display name is prefixed with the login name, for example "user - Name", in
            // both languages.
            var result = _unitOfWork.SecurityUserRepository.GetUsersForRecruitMent()
                .Select(p => new SharedKernel.Global.Dto.SecurityUserDto
                {
                    SecurityUserCode = p.SecurityUserCode,
                    Arabic_Name = p.UserName + " - " + p.Arabic_Name,
                    Name = p.UserName + " - " + p.Name ,
                }).ToList();

            if (result == null || !result.Any())
                return new List<SharedKernel.Global.Dto.SecurityUserDto>();
            return result;
        }

        #endregion
    }
}
