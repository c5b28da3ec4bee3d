/*
 * Serves the recruitment screens that deal with candidates linked to undeclared positions. The
 * read methods project repository queries straight into DTOs, take Arabic or English display names
 * from HeaderDataProperties.IsSecondLang, and then page or list the results.
 * ApplyForJobOfUndeclaredPosition is the only write: it creates the job application and flags the
 * matching undeclared-position row, and one unit-of-work commit saves both. LogData must be set
 * before a write, because it is handed to the unit of work for the audited commit.
 */
using AutoMapper;
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using DAL.Recruitment.Entities;
using DAL.Recruitment.Models;
using Models.Recruitment;
using Models.Recruitment.Resource;
using SharedKernel.Recruitment;
using DALTATO.DateUtilities;
using DALTATO.Exceptions;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Recruitment.AppServices;

public class UndeclaredPositionService(IUnitOfWork unitOfWork, IMapper mapper) : IUndeclaredPositionService
{
    public LogData LogData { get; set; }

    public PagingResult<RecruitEmployeeDto> CandidatesUndeclaredPosition(CandidatesUndeclaredPositionSearchDto search)
    {
        // Read once so the projection captures a plain bool; when it is true, country and city
        // names come from the Arabic columns.
        bool isSecondLang = HeaderDataProperties.IsSecondLang;
        // Quick search applies only when requested and the text is non-empty, matching the
        // candidate's name, Arabic name or email; ToPagingResult pages last.
        return unitOfWork.RecruitEmployeeRepository.CandidatesUndeclaredPosition(search.PositionCode)
            .WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch), p => p.ForeignerUserNavigation.Name.Contains(search.SrchQuickSearch)
                || p.ForeignerUserNavigation.Arabic_Name.Contains(search.SrchQuickSearch) || p.ForeignerUserNavigation.Email.Contains(search.SrchQuickSearch))
            .Select(p => new RecruitEmployeeDto
            {
                RecruitEmployeeCode = p.RecruitEmployeeCode,
                ForeignerUserCode = p.ForeignerUserCode,
                Name = p.ForeignerUserNavigation.Name,
                Arabic_Name = p.ForeignerUserNavigation.Arabic_Name,
                Email = p.ForeignerUserNavigation.Email,
                PhoneNumber = p.ForeignerUserNavigation.PhoneNumber,
                PersonalPhoto = p.ForeignerUserNavigation.PersonalPhoto,
                IdentityNumber = p.IdentityNumber,
                BirthDate = p.BirthDate,
                GenderCode = p.GenderCode,
                NationalityCode = p.NationalityCode,
                CountryCode = p.CountryCode,
                CityCode = p.CityCode,
                CountryName = isSecondLang ? p.CountryNavigation.Arabic_Name : p.CountryNavigation.Name,
                CityName = isSecondLang ? p.CityNavigation.Arabic_Name : p.CityNavigation.Name,
                CVFilePath = p.CVFilePath
            }).ToPagingResult(search.PagingRequest);
    }

    /// <summary>
    /// Lists every undeclared position recorded for the employee, with its applied flag and a
    /// localized position name.
    /// </summary>
    public List<RecruitEmployeeUndeclaredPositionDto> GetAllRecruitEmployeeUndeclaredPosition(int recruitEmployeeCode)
    {
        bool isSecondLang = HeaderDataProperties.IsSecondLang;
        return unitOfWork.RecruitEmployeeRepository.GetAllRecruitEmployeeUndeclaredPosition(recruitEmployeeCode)
            .Select(p => new RecruitEmployeeUndeclaredPositionDto
            {
                RecruitEmployeeUndeclaredPositionCode = p.RecruitEmployeeUndeclaredPositionCode,
                RecruitEmployeeCode = p.RecruitEmployeeCode,
                PositionCode = p.PositionCode,
                IsAppliedForJob = p.IsAppliedForJob,
                PositionName = isSecondLang ? p.PositionNavigation.Arabic_Name : p.PositionNavigation.Name
            }).ToList();
    }

    public int ApplyForJobOfUndeclaredPosition(int recruitEmployeeCode, int recruitJobCode, DateTime clientDateTime)
    {
        // Set before any change so the audited commit logs these writes under the caller's log
        // data.
        unitOfWork.LogData = LogData;
        // Both the employee and the job must exist, otherwise a CustomException is thrown before
        // anything is staged.
        var employee = unitOfWork.RecruitEmployeeRepository.GetById(recruitEmployeeCode) ?? throw new CustomException(RecruitmentCommonRes.NotExistdata);
        var recruitJob = unitOfWork.RecruitJobRepository.GetById(recruitJobCode) ?? throw new CustomException(RecruitmentCommonRes.NotExistdata);
        // Prevents a duplicate application: a row for this job and the employee's foreigner user
        // is added only if none exists, so a second call adds no second application.
        if (unitOfWork.ApplyForJobsRepository.GetByAppliedJob(recruitJobCode, employee.ForeignerUserCode) == null)
        {
            // SubmissionDate and its Hijri form both come from clientDateTime, the time passed in
            // by the caller.
            unitOfWork.ApplyForJobsRepository.Add(new ApplyForJob
            {
                RecruitJobCode = recruitJobCode,
                ForeignerUserCode = employee.ForeignerUserCode,
                IsSubmitted = true,
                SubmissionDate = clientDateTime,
                SubmissionDateHijri = clientDateTime.ConvertDateToHijri()
            });
        }

        // Matched through the job's position code; if the candidate never listed that position,
        // nothing is flagged and only the application is saved.
        var undeclaredPosition = unitOfWork.RecruitEmployeeRepository.GetUndeclaredPositionByEmployeeCode(recruitEmployeeCode, recruitJob.PositionCode);
        if (undeclaredPosition != null)
        {
            undeclaredPosition.IsAppliedForJob = true;
            unitOfWork.RecruitEmployeeRepository.EditRecruitEmployeeUndeclaredPosition(undeclaredPosition);
        }

        // One commit covers both the new application and the flag; its result is returned as is.
        return unitOfWork.Commit();
    }

    public List<PositionDto> GetUndeclaredPosition()
    {
        // Positions whose code is in this set are loaded, then mapped to DTOs by AutoMapper.
        var positionCodes = unitOfWork.RecruitEmployeeRepository.GetPositionsFromUndeclaredPositions();
        var positions = unitOfWork.PositionRepository.GetAllQueryable().Where(p => positionCodes.Contains(p.PositionCode)).ToList();
        return mapper.Map<List<PositionDto>>(positions);
    }
}
