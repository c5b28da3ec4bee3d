/*
 * Serves interview scheduling for candidates at a job applying stage. It pages the candidates that
 * can be scheduled, stores proposed interview slots and builds the view data for one stage. Search
 * criteria and slot DTOs are turned into data-layer types through AutoMapper. The repositories on
 * the shared unit of work do the querying and staging, and only SaveInterviewSchedule calls
 * Commit, so the two reads never write. Display names in the stage view switch between the English
 * and Arabic columns by HeaderDataProperties.IsSecondLang.
 */
using AutoMapper;
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using DAL.Recruitment.Entities;
using DAL.Recruitment.Models;
using Models.Recruitment;
using Models.Recruitment.Resource;
using SharedKernel.Recruitment;
using DALTATO.Exceptions;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Recruitment.AppServices
{
    public class InterviewScheduleService : CommonFunctionsService, IInterviewScheduleService, ILogData
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;

        public LogData LogData { get; set ; }

        /// <summary>
        /// The same unit of work is passed to CommonFunctionsService, so the base class and this
        /// service work on one set of pending changes.
        /// </summary>
        public InterviewScheduleService(IUnitOfWork unitOfWork, IMapper mapper) :base(unitOfWork)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public PagingResult<CandidateApplyingStagesDto> GetCandidatesForInterviewSchedule(CandidateApplyingStagesSearch search)
        {
            var searchDto = _mapper.Map<CandidateApplyingStagesSearchDto>(search);
            // The mapped search goes to the repository, the query is paged with the caller's
            // PagingRequest, and the paged result is then mapped as a whole into
            // CandidateApplyingStagesDto items.
            var models = _unitOfWork.InterviewScheduleRepository.GetCandidatesForInterviewSchedule(searchDto).ToPagingResult(search.PagingRequest);
            return _mapper.Map<PagingResult<CandidateApplyingStagesDto>>(models);
        }

        public void SaveInterviewSchedule(List<InterviewScheduleDto> valus)
        {
            var entities = _mapper.Map<List<InterviewSchedule>>(valus);
            
            // The repository only stages the slots; nothing reaches the database until Commit on
            // the next step, so the two calls must stay together and in this order.
            _unitOfWork.InterviewScheduleRepository.SaveInterviewSchedule(entities);

            _unitOfWork.Commit();
        }
       
        public InterviewScheduleViewDataDto GetInterviewSchedule(int jobApplyingStageCode)
        {
            // SendInvitation is true when the stage's own flag is set or when its latest detail,
            // the one with the highest JobApplyingStageDetailCode, has HasAnotherInterview equal
            // to RecruitYesOrNo.Yes. For example, a false flag with a latest detail marked Yes
            // still gives true.
            var interviewSchedule = _unitOfWork.JobApplyingStagesRepository.GetCandidatesForInterviewResultQueryable()
                                                   .Where(p => p.JobApplyingStageCode == jobApplyingStageCode).Select(p=> new InterviewScheduleViewDataDto
                                                   {
                                                       JobApplyingStageCode = p.JobApplyingStageCode,
                                                       SendInvitation = p.SendInvetation ||   p.JobApplyingStageDetails.OrderByDescending(x => x.JobApplyingStageDetailCode).FirstOrDefault().HasAnotherInterview == (int)RecruitYesOrNo.Yes,
                                                       JobPositionName = HeaderDataProperties.IsSecondLang ? p.RecruitJobNavigation.PositionNavigation.Arabic_Name : p.RecruitJobNavigation.PositionNavigation.Name,
                                                       CandidateNmae = HeaderDataProperties.IsSecondLang ? p.ForeignerUserNavigation.Arabic_Name : p.ForeignerUserNavigation.Name,
                                                       CountryName = HeaderDataProperties.IsSecondLang ? p.RecruitJobNavigation.WorkSiteNavigation.CountryNavigation.Arabic_Name : p.RecruitJobNavigation.WorkSiteNavigation.CountryNavigation.Name,
                                                       CityName = HeaderDataProperties.IsSecondLang ? p.RecruitJobNavigation.WorkSiteNavigation.CityNavigation.Arabic_Name : p.RecruitJobNavigation.WorkSiteNavigation.CityNavigation.Name,
                                                       PersonalInterviewStageName = HeaderDataProperties.IsSecondLang ? p.PersonalInterviewStagesNavigation.Arabic_Name : p.PersonalInterviewStagesNavigation.Name,
                                                       InterviewScheduleList= p.InterviewScheduleNavigation.Select(x=> new InterviewScheduleDto
                                                       {
                                                           InterviewScheduleCode = x.InterviewScheduleCode,
                                                           JobApplyingStageCode= x.JobApplyingStageCode,
                                                           Date = x.Date,
                                                           FromTime = x.FromTime,
                                                           ToTime=x.ToTime,
                                                           IsSelected = x.IsSelected
                                                         
                                                       }).ToList()

                                                    }).FirstOrDefault();
            // This is null when no stage has the given code, because FirstOrDefault finds no row.
            return interviewSchedule;
        }
    }
}
