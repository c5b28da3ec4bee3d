/*
 * Reads and saves how a competency type setting detail chooses its manager evaluator, either by a
 * list of user-type hierarchies or by one specific user with an optional set of employees. Save
 * loads any existing evaluation untracked, passes it to the handler for the requested evaluator
 * type, updates the type on a tracked copy and commits once. SaveAll and
 * SaveAppraisalSettingManagerEvaluation reuse one model for every detail of an appraisal setting
 * detail whose EvaluationTypeCode is 2, running Save once per detail. The employee-list methods
 * turn a setting into its appraisal setting detail, list that setting's employees and mark those
 * already linked to a manager user.
 */
using AutoMapper;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.PerformanceSystem;
using DAL.PMS;
using DAL.PMS.Entities.PerformanceSystem;
using DAL.PMS.Model;
using Microsoft.EntityFrameworkCore;
using Models.PMS.PerformanceSystem;
using Models.PMS.Resource;
using SharedKernel.Global.SendEmailSetting;
using SharedKernel.PMS;
using DALTATO.ExtensionMethods;
using DALTATO.Exceptions;
using System.Linq.Expressions;

namespace BLL.PMS.AppServices.PerformanceSystem;

/// <summary>
/// LogData is set by the caller and copied onto the unit of work before saving.
/// </summary>
public class CompetencyManagerEvaluationAppService : ICompetencyManagerEvaluationAppService, ILogData
{
    private readonly IMapper _mapper;
    private readonly IUnitOfWork _unitOfWork;
    public LogData LogData { get; set; }
    public SendMailData SendMailData { get; set; }

    public CompetencyManagerEvaluationAppService(IUnitOfWork unitOfWork, IMapper mapper)
    {
        _unitOfWork = unitOfWork;
        _mapper = mapper;
    }
    public CompetencyManagerEvaluationDto GetById(int competencyTypeSettingDetailCode)
    {
        // A missing evaluation gives an empty DTO rather than null, and missing child collections
        // stay null because of the null-conditional selects.
        var managerEvaluation = _unitOfWork.CompetencyManagerEvaluationRepo.GetById(competencyTypeSettingDetailCode);
        if (managerEvaluation == null)
        {
            return new();
        }
        return new CompetencyManagerEvaluationDto()
        {
            CompetencyTypeSettingDetailCode = managerEvaluation.CompetencyTypeSettingDetailCode,
            ManagerEvaluatorType = managerEvaluation.ManagerEvaluatorType,
            CompetencyManagerHierarchies = managerEvaluation.CompetencyManagerHierarchies?.Select(p => new CompetencyManagerHierarchyDto()
            {
                CompetencyManagerHierarchyCode = p.CompetencyManagerHierarchyCode,
                CompetencyTypeSettingDetailCode = p.CompetencyTypeSettingDetailCode,
                UserTypeCode = p.UserTypeCode
            }).ToList(),
            CompetencyManagerUsers = managerEvaluation.CompetencyManagerUsers?.Select(p => new CompetencyManagerUserDto()
            {
                CompetencyManagerUserCode = p.CompetencyManagerUserCode,
                CompetencyTypeSettingDetailCode = p.CompetencyTypeSettingDetailCode,
                UserCode = p.UserCode,
                EvaluateAllEmployee = p.EvaluateAllEmployee
            }).ToList()
        };
    }

    /// <summary>
    /// Saves the manager evaluator for every manager-evaluated competency type setting of the
    /// appraisal setting detail, as SaveAll does.
    /// </summary>
    public void SaveAppraisalSettingManagerEvaluation(AppraisalSettingManagerEvaluationModel model)
    {
        _unitOfWork.LogData = LogData;
        // CompetencyTypeSettingDetailCode is left unset here because SaveAll fills it in for each
        // matching detail.
        SaveAll(new CompetencyManagerEvaluationAddDto { AppraisalSettingDetailCode = model.AppraisalSettingDetailCode, ManagerEvaluatorType = model.ManagerEvaluatorType, Audit = model.Audit,
            CompetencyManagerHierarchies = model.CompetencyManagerHierarchies, CompetencyManagerUser = model.CompetencyManagerUser });
    }

    public void Save(CompetencyManagerEvaluationAddDto model)
    {
        _unitOfWork.LogData = LogData;
        // The graph is loaded untracked and used only to decide add versus edit and which children
        // to remove; the row that is changed is read again with tracking further down.
        var existingCompetencyManager = _unitOfWork.CompetencyManagerEvaluationRepo.GetAllQueryable().Where(p => p.CompetencyTypeSettingDetailCode == model.CompetencyTypeSettingDetailCode).AsNoTracking()
                                        .Include(p => p.CompetencyManagerHierarchies).Include(p => p.CompetencyManagerUsers).ThenInclude(p => p.CompetencyManagerUserEmployees)
                                        .FirstOrDefault();

        // An evaluator type that matches neither case changes no child rows, though an existing
        // evaluation still gets the new type stored below.
        if (model.ManagerEvaluatorType == (int)ManagerEvaluatorTypes.Hierarchy)
        {
            HandleSaveHierarchyType(model, existingCompetencyManager);
        }
        else if (model.ManagerEvaluatorType == (int)ManagerEvaluatorTypes.SpecificUser)
        {
            HandleSaveSpecificUserType(model, existingCompetencyManager);
        }

        // A new evaluation was already added by the handler with its type set, so only an existing
        // one needs updating.
        if (existingCompetencyManager != null)
        {
            // A tracked copy is needed because the earlier query used AsNoTracking; the
            // null-forgiving operator relies on the row having been found at the start of this
            // call.
            var managerEvaluation = _unitOfWork.CompetencyManagerEvaluationRepo.GetAllQueryable().Where(p => p.CompetencyTypeSettingDetailCode == model.CompetencyTypeSettingDetailCode).FirstOrDefault()!;
            managerEvaluation.ManagerEvaluatorType = model.ManagerEvaluatorType;
            // The modification audit fields are filled from the model's creation fields.
            managerEvaluation.Audit.ModifiedBy = model.Audit.CreatedBy;
            managerEvaluation.Audit.ModificationDate = model.Audit.CreationDate;
            _unitOfWork.CompetencyManagerEvaluationRepo.Edit(managerEvaluation);
        }
        // Each call commits on its own, so work is saved one detail at a time.
        _unitOfWork.Commit();

    }

    public void SaveAll(CompetencyManagerEvaluationAddDto model)
    {
        // Only details under the given appraisal setting detail whose EvaluationTypeCode is 2 are
        // saved.
        var detailCodes = _unitOfWork.CompetencyTypeSettingDetailRepo.GetAllQueryable()
            .Where(p => p.CompetencyTypeSetting.CompetencySetting.AppraisalSettingDetailCode == model.AppraisalSettingDetailCode)
            .Where(p => p.EvaluationTypeCode == 2)
            .Select(p => p.CompetencyTypeSettingDetailCode)
            .ToList();
        // The same model instance is reused, and the handlers change it. After a first pass in
        // hierarchy mode, for example, CompetencyManagerUser is already null. Because each Save
        // commits, an exception on the third detail leaves the first two saved.
        foreach (var detailCode in detailCodes)
        {
            model.CompetencyTypeSettingDetailCode = detailCode;
            Save(model);
        }
    }

    private void HandleSaveHierarchyType(CompetencyManagerEvaluationAddDto model, CompetencyManagerEvaluation? existingCompetencyManager)
    {
        // Hierarchy mode drops any specific user so it isn't mapped or saved.
        model.CompetencyManagerUser = null;
        if (existingCompetencyManager != null)
        {
            // The existing children are removed, and the hierarchies are then added again with
            // this detail's code, which replaces the whole list.
            _unitOfWork.CompetencyManagerEvaluationRepo.RemoveRelatedData(existingCompetencyManager);
            // The code is set here because the incoming hierarchies may carry another detail's
            // code from an earlier SaveAll pass.
            model.CompetencyManagerHierarchies.ForEach(p => p.CompetencyTypeSettingDetailCode = model.CompetencyTypeSettingDetailCode);
            var competencyManagerHierarchies = _mapper.Map<List<CompetencyManagerHierarchy>>(model.CompetencyManagerHierarchies);
            _unitOfWork.CompetencyManagerEvaluationRepo.AddRangeCompetencyManagerHierarchies(competencyManagerHierarchies);
        }
        else
        {
            // With no existing evaluation, the whole model is mapped into a new one and added.
            var mappedModel = _mapper.Map<CompetencyManagerEvaluation>(model);
            _unitOfWork.CompetencyManagerEvaluationRepo.Add(mappedModel);
        }
    }

    private void HandleSaveSpecificUserType(CompetencyManagerEvaluationAddDto model, CompetencyManagerEvaluation? existingCompetencyManager)
    {
        // Specific-user mode drops the hierarchies from the model.
        model.CompetencyManagerHierarchies = null;

        // When the user evaluates every employee, an explicit employee list is not kept.
        if (model.CompetencyManagerUser.EvaluateAllEmployee)
        {
            model.CompetencyManagerUser.CompetencyManagerUserEmployees = null;
        }

        var query = _unitOfWork.CompetencyManagerEvaluationRepo.GetAllCompetencyManagerUserQueryable().Where(p => p.CompetencyTypeSettingDetailCode == model.CompetencyTypeSettingDetailCode);
        // Another manager user on the same detail with the same UserCode is rejected. When
        // editing, the user's own row is excluded: editing manager user 5 with UserCode 12 skips
        // row 5 and throws only if another row on the detail has UserCode 12.
        if (query.WhereIf(model.CompetencyManagerUser.CompetencyManagerUserCode.HasValue, p => p.CompetencyManagerUserCode != model.CompetencyManagerUser.CompetencyManagerUserCode).AsNoTracking()
            .Any(p => p.UserCode == model.CompetencyManagerUser.UserCode))
        {
            throw new CustomException(PerformanceSystemCommonRes.MsgCantdublicateUserCode);
        }

        //Edit
        if (existingCompetencyManager != null)
        {

            // Switching an existing evaluation from hierarchy to specific user removes its old
            // hierarchy rows.
            if (existingCompetencyManager.CompetencyManagerHierarchies != null && existingCompetencyManager.CompetencyManagerHierarchies.Count > 0)
            {
                var competencyManagerHierarchies = existingCompetencyManager.CompetencyManagerHierarchies.ToList();
                _unitOfWork.CompetencyManagerEvaluationRepo.RemoveRangeCompetencyManagerHierarchyData(competencyManagerHierarchies);
            }

            // The user is tied to the detail being saved before mapping.
            model.CompetencyManagerUser.CompetencyTypeSettingDetailCode = model.CompetencyTypeSettingDetailCode;
            var competencyManagerUser = _mapper.Map<CompetencyManagerUser>(model.CompetencyManagerUser);
            // A user code that is present means an edit; its employees are given that code so they
            // link to the edited user.
            if (model.CompetencyManagerUser.CompetencyManagerUserCode != null)
            {
                foreach (var employee in competencyManagerUser.CompetencyManagerUserEmployees)
                {
                    employee.CompetencyManagerUserCode = competencyManagerUser.CompetencyManagerUserCode;
                }
                //Edit
                _unitOfWork.CompetencyManagerEvaluationRepo.EditCompetencyManagerUser(competencyManagerUser);
            }
            else
            {
                //Add
                _unitOfWork.CompetencyManagerEvaluationRepo.AddCompetencyManagerUser(competencyManagerUser);
            }
        }
        //Add
        else
        {
            // A new evaluation is created holding just this one manager user.
            var mappedModel = _mapper.Map<CompetencyManagerEvaluation>(model);
            var userManager = _mapper.Map<CompetencyManagerUser>(model.CompetencyManagerUser);
            mappedModel.CompetencyManagerUsers = [];
            mappedModel.CompetencyManagerUsers.Add(userManager);
            _unitOfWork.CompetencyManagerEvaluationRepo.Add(mappedModel);
        }
    }

    public void RemoveCompetencyManagerUser(int competencyManagerUserCode)
    {
        // Looks up the manager user, throwing when it does not exist, and commits the removal at
        // once.
        var competencyManagerUser = _unitOfWork.CompetencyManagerEvaluationRepo.GetCompetencyManagerUser(competencyManagerUserCode);
        if (competencyManagerUser == null)
        {
            throw new CustomException(PMSCommonRes.NotExistdata);
        }
        _unitOfWork.CompetencyManagerEvaluationRepo.RemoveCompetencyManagerUser(competencyManagerUser);
        _unitOfWork.Commit();
    }

    public List<CompetencyManagerUserListDto> GetListCompetencyManagerUsers(int competencyTypeSettingDetailCode)
    {
        // The rows are loaded with ToList before being projected, so the DTO mapping runs in
        // memory.
        return _unitOfWork.CompetencyManagerUserRepo.GetAllQueryable().Where(p => p.CompetencyTypeSettingDetailCode == competencyTypeSettingDetailCode).ToList()
            .Select(p => new CompetencyManagerUserListDto()
            {
                CompetencyManagerUserCode = p.CompetencyManagerUserCode,
                CompetencyTypeSettingDetailCode = p.CompetencyTypeSettingDetailCode,
                UserCode = p.UserCode,
                EvaluateAllEmployee = p.EvaluateAllEmployee
            }).ToList();
    }

    public List<CompetencyManagerUserEmployeeListDto> GetCompetencyManagerUserEmployees(int competencyTypeSettingDetailCode, int? competencyManagerUserCode)
    {
        var competencyManagerUserEmployees = new List<CompetencyManagerUserEmployee>();
        // Without a manager user code the list stays empty, so every returned employee has
        // IsSelected false.
        if (competencyManagerUserCode.HasValue)
        {
            competencyManagerUserEmployees = _unitOfWork.CompetencyManagerEvaluationRepo.GetCompetencyManagerUserEmployees(competencyManagerUserCode.GetValueOrDefault());
        }

        //convert competencyTypeSettingDetail code to appraisalSettingDetailCode
        var appraisalSettingDetailCode = _unitOfWork.CompetencyTypeSettingDetailRepo.GetAppraisalSettingDetailCode(competencyTypeSettingDetailCode);
        // Shares the listing with GetAppraisalSettingManagerUserEmployees, which already has the
        // appraisal setting detail code.
        return GetManagerUserEmployeeList(competencyManagerUserEmployees, appraisalSettingDetailCode);
    }

    private List<CompetencyManagerUserEmployeeListDto> GetManagerUserEmployeeList(List<CompetencyManagerUserEmployee> competencyManagerUserEmployees, int appraisalSettingDetailCode)
    {

        //Get AppraisalSettingCode And SubEvaluationCode
        var appraisalSettingDetail = _unitOfWork.AppraisalSettingDetailRepo.GetById(appraisalSettingDetailCode);
        // The candidate employees are those on the appraisal setting for the detail's sub
        // evaluation, and the current language picks the names.
        var employees = _unitOfWork.AppraisalSettingEmployeeRepo.GetEmployeesCodeBySettingCodeAndSubEvaluation(appraisalSettingDetail.AppraisalSettingCode, appraisalSettingDetail.SubEvaluationCode);
        return _unitOfWork.PerformanceSysCommonRepo.GetEmployeeNameAndPositionInfo(employees, HeaderDataProperties.CurrentLanguage).Select(p => new CompetencyManagerUserEmployeeListDto()
            {
                EmployeeCode = p.EmployeeCode,
                EmployeeName = p.EmployeeName,
                PositionName = p.PositionName,
                IsSelected = competencyManagerUserEmployees?.Any(x => x.EmployeeCode == p.EmployeeCode) ?? false,
            }).ToList();
    }

    public List<CompetencyManagerUserEmployeeListDto> GetAppraisalSettingManagerUserEmployees(int appraisalSettingDetailCode, int? competencyManagerUserCode)
    {

        // This is the same flow as GetCompetencyManagerUserEmployees, but it takes the appraisal
        // setting detail code directly, so no conversion is needed.
        var competencyManagerUserEmployees = new List<CompetencyManagerUserEmployee>();
        if (competencyManagerUserCode.HasValue)
        {
            competencyManagerUserEmployees = _unitOfWork.CompetencyManagerEvaluationRepo.GetCompetencyManagerUserEmployees(competencyManagerUserCode.GetValueOrDefault());
        }
        return GetManagerUserEmployeeList(competencyManagerUserEmployees, appraisalSettingDetailCode);
    }
}
