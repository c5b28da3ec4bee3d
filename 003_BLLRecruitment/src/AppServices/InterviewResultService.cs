/*
 * Reads and saves interview results for applying stages. Read methods combine the stage detail,
 * its attachments from GetFiles, and names from GetJobName and GetCandidateName.
 * GetInvitationResult also adds the stage's evaluation parameters and any stored evaluations.
 * SaveInterviewResult commits the detail, its evaluations and the file records together, and only
 * afterwards writes the uploaded contents to disk.
 */
using AutoMapper;
using BLL.Recruitment._IAppServices;
using BLL.Recruitment.Helper;
using DAL.Recruitment;
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.Entities;
using DAL.Recruitment.Models;
using Models.Recruitment;
using Models.Recruitment.Resource;
using SharedKernel.Recruitment;
using DALTATO.Exceptions;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Recruitment.AppServices;

public class InterviewResultService(IUnitOfWork unitOfWork, IMapper mapper) : IInterviewResultService
{
    public LogData LogData { get; set; }

    public PagingResult<CandidateApplyingStagesDto> GetCandidatesForInterviewResult(CandidateApplyingStagesSearch search)
    {
        // The repository rows are paged first, and then the whole page is mapped.
        var result = unitOfWork.CandidateApplyingStagesRepository
            .GetCandidatesForInterviewResult(mapper.Map<CandidateApplyingStagesSearchDto>(search))
            .ToPagingResult(search.PagingRequest);
        return mapper.Map<PagingResult<CandidateApplyingStagesDto>>(result);
    }

    public JobApplyingStageDetailDto GetJobApplyingStageById(int jobApplyingStageCode)
    {
        // Throws CustomException when the applying stage has no detail.
        var detail = unitOfWork.CandidateApplyingStagesRepository.GetJobApplyingStageById(jobApplyingStageCode) ?? throw new CustomException(RecruitmentCommonRes.NotExistdata);
        var model = mapper.Map<JobApplyingStageDetailDto>(detail);
        model.Rec_JobApplyingStageFiles = GetFiles(jobApplyingStageCode);
        return model;
    }

    public InvitationResultDataDto GetInvitationResult(int jobApplyingStageCode, int userCode, int personalInterviewStageCode, int recruitJobCode, int actionBy)
    {
        var detail = unitOfWork.CandidateApplyingStagesRepository.GetJobApplyingStageById(jobApplyingStageCode) ?? throw new CustomException(RecruitmentCommonRes.NotExistdata);
        // An unknown interview stage is not an error here; it only leaves the stage name null.
        var stage = unitOfWork.PersonalInterviewStagesRepository.GetById(personalInterviewStageCode);
        bool isSecondLang = HeaderDataProperties.IsSecondLang;
        // Lists the stage's evaluation parameters, each with a localized description and its
        // choices with IsTrue flags.
        var evaluations = unitOfWork.EvaluationInterviewStageRepository.GetAllQueryable()
            .Where(p => p.PersonalInterviewStageCode == personalInterviewStageCode)
            .Select(p => new EvaluationInterviewStageDto
            {
                EvaluationParameterCode = p.EvaluationParameterCode,
                PersonalInterviewStageCode = p.PersonalInterviewStageCode,
                Description = isSecondLang ? p.EvaluationParameterNavigation.Arabic_Name : p.EvaluationParameterNavigation.Name,
                EvaluationParameterNavigation = new EvaluationParameterDto
                {
                    EvaluationParameterCode = p.EvaluationParameterCode,
                    EvaluationInterviewStageCode = p.EvaluationInterviewStageCode,
                    Name = p.EvaluationParameterNavigation.Name,
                    Arabic_Name = p.EvaluationParameterNavigation.Arabic_Name,
                    ParameterTypeCode = p.EvaluationParameterNavigation.ParameterTypeCode,
                    MaxValueDegree = p.EvaluationParameterNavigation.MaxValueDegree,
                    EvaluationParameterChoice = p.EvaluationParameterNavigation.EvaluationParameterChoices
                        .Select(x => new EvaluationParameterChoiceDto { EvaluationParameterChoiceCode = x.EvaluationParameterChoiceCode, EvaluationParameterCode = x.EvaluationParameterCode, Description = x.Description, IsTrue = x.IsTrue }).ToList()
                }
            }).ToList();
        // Of all details for this applying stage, only the evaluations of the current detail are
        // kept.
        var storedEvaluations = unitOfWork.CandidateApplyingStagesRepository.GetJobApplyingStageLst(jobApplyingStageCode)
            .Where(p => p.JobApplyingStageDetailCode == detail.JobApplyingStageDetailCode)
            .SelectMany(p => p.JobApplyingStageEvaluations).ToList();

        return new InvitationResultDataDto
        {
            JobName = GetJobName(recruitJobCode),
            PersonalInterviewStageName = isSecondLang ? stage?.Arabic_Name : stage?.Name,
            CandidateName = GetCandidateName(userCode),
            JobApplyingStageDetailDto = mapper.Map<JobApplyingStageDetailDto>(detail),
            JobApplyingStageFilesList = GetFiles(jobApplyingStageCode),
            EvaluationInterviewStageList = evaluations,
            JobApplyingStageEvaluationLst = mapper.Map<List<JobApplyingStageEvaluationDto>>(storedEvaluations)
        };
    }

    public InterviewDetailslDto GetInterviewDetails(int jobApplyingStageCode, int foreignerUserCode, int personalInterviewStageCode, int recruitJobCode)
    {
        return new InterviewDetailslDto
        {
            CandidateName = GetCandidateName(foreignerUserCode),
            JobName = GetJobName(recruitJobCode),
            JobApplyingStageDetails = mapper.Map<List<JobApplyingStageDetailDto>>(unitOfWork.CandidateApplyingStagesRepository.GetJobApplyingStageLst(jobApplyingStageCode)),
            JobApplyingStageFiles = GetFiles(jobApplyingStageCode)
        };
    }

    public void SaveInterviewResult(JobApplyingStageDetailDto model)
    {
        unitOfWork.LogData = LogData;
        var entity = mapper.Map<JobApplyingStageDetailDto, JobApplyingStageDetail>(model);
        // Keys are reset and navigations dropped, so each evaluation is saved from its own values
        // alone.
        foreach (var evaluation in entity.JobApplyingStageEvaluations)
        {
            evaluation.JobApplyingStageEvaluationCode = 0;
            evaluation.EvaluationInterviewStageNavigation = null;
            evaluation.JobApplyingStageDetailNavigation = null;
        }
        // Only file names are recorded here. A null list records no files.
        var files = (model.Rec_JobApplyingStageFiles ?? new List<JobApplyingStageFilesDto>())
            .Select(p => new JobApplyingStageFiles { JobApplyingStageCode = model.JobApplyingStageCode, FileName = p.FileName }).ToList();
        unitOfWork.CandidateApplyingStagesRepository.SaveInterviewResult(entity, files);
        unitOfWork.Commit();

        // Writing happens after Commit and only for files carrying bytes or base64 text. Content
        // takes precedence. Invalid base64 throws FormatException.
        foreach (var file in model.Rec_JobApplyingStageFiles?.Where(p => p.Content != null || !string.IsNullOrEmpty(p.FileBase64)) ?? [])
        {
            SharedKernel.BLL.ExtensionMethods.SaveAttachement(AppConfiguration.RecruitmentFolderInterviewResult, model.JobApplyingStageCode,
                AppConfiguration.StringRecruitFileFormatCode, file.Content ?? Convert.FromBase64String(file.FileBase64), file.FileName);
        }
    }

    private List<JobApplyingStageFilesDto> GetFiles(int jobApplyingStageCode)
    {
        var files = mapper.Map<List<JobApplyingStageFilesDto>>(unitOfWork.CandidateApplyingStagesRepository.GetJobApplyingStageFiles(jobApplyingStageCode));
        // PathUrl is built from the applying-stage code and the file name.
        files.ForEach(p => p.PathUrl = HelperMethods.GetInterviewResultPhotoFileURL(jobApplyingStageCode, p.FileName));
        return files;
    }

    private string GetJobName(int recruitJobCode) => unitOfWork.RecruitJobRepository.GetJobName(recruitJobCode);

    private string GetCandidateName(int foreignerUserCode)
    {
        var user = unitOfWork.ForeignerUsersRepository.GetById(foreignerUserCode);
        // Returns null when the user does not exist.
        return HeaderDataProperties.IsSecondLang ? user?.Arabic_Name : user?.Name;
    }
}
