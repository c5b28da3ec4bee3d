/*
 * Handles employee registration on course plans. New entries start on the waiting list, move to
 * the basic list while its capacity lasts, and are rejected when the waiting list is already full.
 * A status change or a cancellation sends a mail to the employee through HelperMethods.SendMail.
 * Save, Remove and ChangeCoursePlanRegistrationStatus copy LogData into the unit of work, and the
 * mail calls read SendMailData, so callers set both first. Save can commit several times: the add,
 * the promotion to basic, and the removal of a rejected entry, and it returns the sum of those
 * counts.
 */
using AutoMapper;
using BLL.Training.Helper;
using DAL.Training;
using DAL.Training.Entities;
using DAL.Training.Model;
using Models.Training;
using Models.Training.Resource;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Log;
using SharedKernel.Global.SendEmailSetting;
using SharedKernel.Training;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Exceptions;

namespace BLL.Training.AppServices;

public class CoursePlanRegistrationService : _IAppServices.ICoursePlanRegistrationService, ILogData, ISendMailData
{
    #region Member Variables

    private readonly IMapper _mapper;
    private readonly IUnitOfWork _unitOfWork;

    #endregion Member Variables

    #region Properties

    public LogData LogData { get; set; }
    public SendMailData SendMailData { get; set; }

    #endregion Properties

    #region Ctors

    public CoursePlanRegistrationService(IUnitOfWork unitOfWork, IMapper mapper)
    {
        _unitOfWork = unitOfWork;
        _mapper = mapper;
    }

    #endregion Ctors

    #region Actions

    public IList<CoursePlanRegistrationDto> GetAll()
    {
        var entities = _unitOfWork.CoursePlanRegistrationRepository.GetAll();
        return _mapper.Map<List<CoursePlanRegistrationDto>>(entities);
    }

    /// <summary>
    /// Throws when the plan has no registrations, instead of returning an empty list.
    /// </summary>
    public IList<CoursePlanRegistrationDto> GetByCoursePlan(int coursePlanCode)
    {
        var entities = _unitOfWork.CoursePlanRegistrationRepository.GetByCoursePlan(coursePlanCode);
        if (entities is null || !entities.Any())
            throw new CustomException(TrainingCommonRes.NotExistdata);

        return _mapper.Map<List<CoursePlanRegistrationDto>>(entities);
    }

    public IList<EmployeeListDto> GetCoursePlanAllowedToRegisterEmployees(int coursePlanCode, int managerUserCode)
    {
        var entities = _unitOfWork.CoursePlanRepository.GetCoursePlanAllowedToRegisterEmployees(coursePlanCode, managerUserCode);
        if (entities is null || !entities.Any())
            throw new CustomException(TrainingCommonRes.NotExistdata);

        return _mapper.Map<List<EmployeeListDto>>(entities);
    }

    /// <summary>
    /// Searches course plans, not registrations, and fills each row's cover photo URL from its
    /// course code and photo file name.
    /// </summary>
    public PagingResult<CoursePlanGridDto> GetAllSearch(SearchCoursePlanRegistrationDto search)
    {
        var entities = _unitOfWork.CoursePlanRepository.GetPagedSearch(search);

        if (entities.Items is null || !entities.Items.Any())
            throw new CustomException(TrainingCommonRes.NotExistdata);

        var result = _mapper.Map<PagingResult<CoursePlanGridDto>>(entities);
        result.Items.ForEach(p =>
        {
            p.Course.CoverPhotoFileURL = HelperMethods.GetCourseCoverPhotoFileURL(p.CourseCode, p.Course.CoverPhotoFileName);
        });

        return result;
    }

    public CoursePlanRegistrationDto GetById(int id)
    {
        var entity = _unitOfWork.CoursePlanRegistrationRepository.GetById(id);
        if (entity is not null)
            return _mapper.Map<CoursePlanRegistrationDto>(entity);

        throw new CustomException(TrainingCommonRes.NotExistdata);
    }

    /// <summary>
    /// Works even when the employee has not registered. The plan data is mapped from the plan
    /// repository, and RegistrationStatus becomes -1 when no registration entity exists. Audit data
    /// is filled only when an entity is found.
    /// </summary>
    public CoursePlanRegistrationDto GetCoursePlanRegistrationByEmployeeCode(int coursePlanCode, int employeeCode)
    {
        var entity = _unitOfWork.CoursePlanRegistrationRepository.GetCoursePlanRegistrationByEmployeeCode(coursePlanCode, employeeCode);
        var model = _unitOfWork.CoursePlanRepository.GetCoursePlanForRegistrationByEmployeeCode(
            coursePlanCode, employeeCode);

        var result = _mapper.Map<CoursePlanRegistrationDto>(model);
        result.RegistrationStatus = (int?)entity?.RegistrationStatus ?? -1;

        result.CoursePlan.Course.CoverPhotoFileURL = HelperMethods.GetCourseCoverPhotoFileURL(
            result.CoursePlan.CourseCode, result.CoursePlan.Course.CoverPhotoFileName);

        if (entity is not null)
            result.Audit = _mapper.Map<CreateModifyDto>(entity.Audit);

        return result;
    }

    public IList<CoursePlanRegistrationDto> GetList()
    {
        var entities = _unitOfWork.CoursePlanRegistrationRepository.GetAll();
        return _mapper.Map<IList<CoursePlanRegistrationDto>>(entities);
    }

    /// <summary>
    /// Only the user who created a registration may remove it. After the commit, the employee gets
    /// a cancellation mail that names the logged-in user's employee as the sender.
    /// </summary>
    public int Remove(int id)
    {
        _unitOfWork.LogData = LogData;

        var entity = _unitOfWork.CoursePlanRegistrationRepository.GetById(id) ??
                     throw new CustomException(TrainingCommonRes.NotExistdata);

        if (entity.Audit.CreatedBy != LogData.UserCode)
            throw new CustomException(TrainingCommonRes.RegistrationRemovingBySameUser);

        _unitOfWork.CoursePlanRegistrationRepository.Remove(entity);
        var result = _unitOfWork.Commit();

        var employee = _unitOfWork.CommonRepo.GetEmployee(entity.EmployeeCode);
        var employeeDto = _mapper.Map<EmployeeDto>(employee);

        var employeeLoggedIn = _unitOfWork.CommonRepo.GetEmployeeByUser(LogData.UserCode);
        var employeeLoggedInDto = _mapper.Map<EmployeeDto>(employeeLoggedIn);

        var coursePlanEntity = _unitOfWork.CoursePlanRepository.GetById(entity.CoursePlanCode);

        HelperMethods.SendMail(_mapper, _unitOfWork, coursePlanEntity, LogData.UserCode, new List<EmployeeDto>() { employeeDto }, EmailTemplateTypesCode.CoursePlanRegistrationCancel,
            SendMailData, employeeLoggedInDto.Name, TrainingCommonRes.RegistrationCanceled, false);

        return result;
    }

    /// <summary>
    /// Registration closes RegisterBeforeStartDaysCount days before FromDate, and a null count
    /// means FromDate itself. For example, with a count of 3 and FromDate on day D+10, the last
    /// allowed day is D+7, so registering on D+8 throws with that date.
    /// </summary>
    public int Save(CoursePlanRegistrationDto model)
    {
        _unitOfWork.LogData = LogData;
        var entity = _mapper.Map<CoursePlanRegistration>(model);
        var coursePlan = _unitOfWork.CoursePlanRepository.GetById(model.CoursePlanCode);

        if (DateTime.Today > coursePlan.FromDate.AddDays(-1 * coursePlan.RegisterBeforeStartDaysCount.GetValueOrDefault()))
            throw new CustomException(TrainingCommonRes.CoursePlanRegisterMaximumDate + coursePlan.FromDate.AddDays(-1 * coursePlan.RegisterBeforeStartDaysCount.GetValueOrDefault()).ToString("yyyy-MM-dd"));

        entity.RegistrationStatus = (int)RegistrationStatus.WaitingList;
        _unitOfWork.CoursePlanRegistrationRepository.Add(entity);

        var result = _unitOfWork.Commit();
        model.CoursePlanRegistrationCode = entity.CoursePlanRegistrationCode;
        // The waiting-list count is taken after the add is committed, and it is passed this
        // entry's code.
        var capacityWaitingList = _unitOfWork.CoursePlanRegistrationRepository.GetCoursePlanRegistrationCount(model.CoursePlanCode, RegistrationStatus.WaitingList,
            entity.CoursePlanRegistrationCode);

        // Set Registration Status in Basic List in not full capacity
        SetRegistrationStatusBasic(coursePlan, entity, ref result);

        // An entry left on the waiting list is rejected when that list is already at or above its
        // capacity.
        if (entity.RegistrationStatus == (int)RegistrationStatus.WaitingList && capacityWaitingList >= coursePlan.CapacityWaitingList)
        {
            entity.RegistrationStatus = -1;
            Remove(entity.CoursePlanRegistrationCode);
            result += _unitOfWork.Commit();
        }

        // The mail is sent before the exception below, so a rejected employee is still notified,
        // with the status name for -1.
        SendMailWithStatus(model, entity, coursePlan, entity.Audit.CreatedBy,
            EmailTemplateTypesCode.CoursePlanRegistration);

        if (entity.RegistrationStatus == -1)
            throw new CustomException(TrainingCommonRes.RegistrationCoursePlanFullCapacity);

        return result;
    }

    /// <summary>
    /// Promotes the entry to Basic when the Basic count, passed this entry's code, is below
    /// Capacity. For example, with Capacity 20 and a count of 19, the entry is promoted. It then
    /// adds attendance and degree lines and adds the commit count to result, so a result that stays
    /// 0 tells the caller that no promotion happened.
    /// </summary>
    private void SetRegistrationStatusBasic(CoursePlan coursePlan, CoursePlanRegistration entity, ref int result)
    {
        var capacityWaitingList = _unitOfWork.CoursePlanRegistrationRepository.GetCoursePlanRegistrationCount(coursePlan.CoursePlanCode, RegistrationStatus.Basic,
            entity.CoursePlanRegistrationCode);

        if (capacityWaitingList < coursePlan.Capacity)
        {
            entity.RegistrationStatus = (int)RegistrationStatus.Basic;
            _unitOfWork.CoursePlanRegistrationRepository.Edit(entity);
            _unitOfWork.CoursePlanRegistrationRepository.AddAttendenaceAndDegreesLines(entity.CoursePlanCode,
                entity.EmployeeCode, entity.Audit);
            result += _unitOfWork.Commit();
        }
    }

    /// <summary>
    /// actionBy picks the employee named as the actor in the mail. The status name comes from the
    /// entity's current status, copied onto the model.
    /// </summary>
    private void SendMailWithStatus(CoursePlanRegistrationDto model, CoursePlanRegistration entity,
        CoursePlan coursePlan, int actionBy, EmailTemplateTypesCode emailTemplateTypesCode)
    {
        var employee = _unitOfWork.CommonRepo.GetEmployee(entity.EmployeeCode);
        var employeeDto = _mapper.Map<EmployeeDto>(employee);

        var employeeLoggedIn = _unitOfWork.CommonRepo.GetEmployeeByUser(actionBy);
        var employeeLoggedInDto = _mapper.Map<EmployeeDto>(employeeLoggedIn);

        model.RegistrationStatus = entity.RegistrationStatus;

        HelperMethods.SendMail(_mapper, _unitOfWork, coursePlan, actionBy, new List<EmployeeDto>() { employeeDto }, emailTemplateTypesCode, SendMailData, employeeLoggedInDto.Name,
            CoursePlanRegistrationDto.GetRegistrationStatusName(model.RegistrationStatusEnum), isSendNotificationToUser: true);
    }

    /// <summary>
    /// Returns 0 without any change when the stored entry is already Basic. Otherwise it tries a
    /// promotion and throws when the capacity is exceeded. The status-change mail is sent as the
    /// ModifiedBy user, or as 0 when that is null.
    /// </summary>
    public int ChangeCoursePlanRegistrationStatus(CoursePlanRegistrationDto model)
    {
        _unitOfWork.LogData = LogData;

        var entity = _mapper.Map<CoursePlanRegistration>(model);

        var entityInDatabase = _unitOfWork.CoursePlanRegistrationRepository.GetById(entity.CoursePlanRegistrationCode);
        if (entityInDatabase.RegistrationStatus == (int)RegistrationStatus.Basic)
            return 0;

        var coursePlan = _unitOfWork.CoursePlanRepository.GetById(model.CoursePlanCode);

        var result = 0;
        SetRegistrationStatusBasic(coursePlan, entity, ref result);

        if (result == 0)
            throw new CustomException(TrainingCommonRes.CoursePlanCapacityExceeded);

        SendMailWithStatus(model, entity, coursePlan, entity.Audit.ModifiedBy.GetValueOrDefault(),
            EmailTemplateTypesCode.CoursePlanRegistrationStatusChange);

        return result;
    }

    /// <summary>
    /// A missing plan or registration list yields zeros rather than an exception.
    /// </summary>
    public CoursePlanRegistrationStatisticsDto GetCoursePlanRegistrationStatistics(int coursePlanCode)
    {
        var entities = _unitOfWork.CoursePlanRegistrationRepository.GetByCoursePlan(coursePlanCode);
        var coursePlan = _unitOfWork.CoursePlanRepository.GetById(coursePlanCode);

        var result = new CoursePlanRegistrationStatisticsDto()
        {
            CapacityBasic = coursePlan?.Capacity ?? 0,
            CapacityWaitingList = coursePlan?.CapacityWaitingList ?? 0,
            CountRegistrationBasic = entities?.Where(p => p.RegistrationStatus == (int)RegistrationStatus.Basic).Count() ?? 0,
            CountRegistrationWaitingList = entities?.Where(p => p.RegistrationStatus == (int)RegistrationStatus.WaitingList).Count() ?? 0,
        };

        return result;
    }

    #endregion Actions
}
