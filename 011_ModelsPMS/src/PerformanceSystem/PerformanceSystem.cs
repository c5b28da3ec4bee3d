/*
 * Defines the request and response shapes for competency settings, and FluentValidation rules for
 * adding a manager evaluation. The settings cover how managers evaluate, competency rules and
 * attendance point settings per period. ManagerEvaluatorType picks the branch: value 1 needs a
 * non-empty CompetencyManagerHierarchies list in which each UserTypeCode is set, and value 2 needs
 * a CompetencyManagerUser. The add validator only checks that CompetencyManagerUser is present.
 * Its contents are checked by CompetencyManagerUserValidator when that validator is run on it.
 */
using FluentValidation;
using Models.PMS.Resource;
using SharedKernel.Global.Dto;

namespace Models.PMS.PerformanceSystem;

/// <summary>
/// Keyed by AppraisalSettingDetailCode. It carries both a hierarchy list and a single manager user,
/// and ManagerEvaluatorType tells which of them the add validator requires.
/// </summary>
public class AppraisalSettingManagerEvaluationModel
{
    public int AppraisalSettingDetailCode { get; set; }
    public byte ManagerEvaluatorType { get; set; }
    public virtual CreateModifyDto Audit { get; set; }
    public List<CompetencyManagerHierarchyDto> CompetencyManagerHierarchies { get; set; }
    public CompetencyManagerUserDto CompetencyManagerUser { get; set; }
}
/// <summary>
/// Both detail codes are nullable and neither is checked by
/// CompetencyManagerEvaluationAddValidator, so a payload can leave either unset.
/// </summary>
public class CompetencyManagerEvaluationAddDto
{
    public int? CompetencyTypeSettingDetailCode { get; set; }
    public byte ManagerEvaluatorType { get; set; }
    public int? AppraisalSettingDetailCode { get; set; }

    public virtual CreateModifyDto Audit { get; set; }
    public List<CompetencyManagerHierarchyDto> CompetencyManagerHierarchies { get; set; }
    public CompetencyManagerUserDto CompetencyManagerUser { get; set; }
}
/// <summary>
/// Has the same members as CompetencyManagerEvaluationAddDto. The add validator is typed to that
/// class, so its rules do not run against this one.
/// </summary>
public class CompetencyManagerEvaluationAddAllDto
{
    public int? CompetencyTypeSettingDetailCode { get; set; }
    public byte ManagerEvaluatorType { get; set; }
    public int? AppraisalSettingDetailCode { get; set; }

    public virtual CreateModifyDto Audit { get; set; }
    public List<CompetencyManagerHierarchyDto> CompetencyManagerHierarchies { get; set; }
    public CompetencyManagerUserDto CompetencyManagerUser { get; set; }
}
/// <summary>
/// Unlike the add payloads, this holds a list of manager users and has no appraisal setting code.
/// </summary>
public class CompetencyManagerEvaluationDto
{
    public int? CompetencyTypeSettingDetailCode { get; set; }
    public byte ManagerEvaluatorType { get; set; }


    public virtual CreateModifyDto Audit { get; set; }
    public List<CompetencyManagerHierarchyDto> CompetencyManagerHierarchies { get; set; }
    public List<CompetencyManagerUserDto> CompetencyManagerUsers { get; set; }
}
public class CompetencyManagerHierarchyDto
{
    public int? CompetencyManagerHierarchyCode { get; set; }
    public int? CompetencyTypeSettingDetailCode { get; set; }
    public int UserTypeCode { get; set; }
}
public class CompetencyManagerUserDto
{
    public int? CompetencyManagerUserCode { get; set; }
    public int? CompetencyTypeSettingDetailCode { get; set; }
    public int UserCode { get; set; }
    /// <summary>
    /// When true, CompetencyManagerUserValidator drops the rule that CompetencyManagerUserEmployees
    /// must be a non-empty list.
    /// </summary>
    public bool EvaluateAllEmployee { get; set; }
    public virtual List<CompetencyManagerUserEmployeeDto> CompetencyManagerUserEmployees { get; set; }

}
public class CompetencyManagerUserEmployeeDto
{
    public int? CompetencyManagerUserEmployeeCode { get; set; }
    public int EmployeeCode { get; set; }

}
public class CompetencyManagerUserEmployeeListDto
{
    /// <summary>
    /// Marks whether the employee in this row is chosen for the manager user.
    /// </summary>
    public bool IsSelected { get; set; }
    public int EmployeeCode { get; set; }
    public string EmployeeName { get; set; }
    public string PositionName { get; set; }
}
public class CompetencyManagerUserListDto
{
    public int CompetencyManagerUserCode { get; set; }
    public int? CompetencyTypeSettingDetailCode { get; set; }
    public int UserCode { get; set; }
    public bool EvaluateAllEmployee { get; set; }
}


public class CompetencyRuleDto
{
    public int CompetencyRuleCode { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
}


public class CompetencySettingAttendanceDto
{
    public int? CompetencySettingAttendanceCode { get; set; }
    public int CompetencySettingCode { get; set; }
    public int PeriodCode { get; set; }
    public int AttendanceRuleTypeCode { get; set; }
    public float AttendancePoint { get; set; }
    public DateTime ClaculateFromDate { get; set; }
    public DateTime CalculateToDate { get; set; }
    public virtual CreateModifyDto Audit { get; set; }
}

/// <summary>
/// Groups the attendance rows of one competency type under its display name.
/// </summary>
public record CompetencySettingAttendanceByIdMasterDto
{
    public string CompetencyTypeName { get; set; }
    public List<CompetencySettingAttendanceByIdDto> CompetencySettingAttendances { get; set; }
}

public record CompetencySettingAttendanceByIdDto
{
    public int CompetencySettingAttendanceCode { get; set; }
    public int CompetencySettingCode { get; set; }
    public int PeriodCode { get; set; }
    public string PeriodName { get; set; }
    public int AttendanceRuleTypeCode { get; set; }
    public float AttendancePoint { get; set; }
    public DateTime ClaculateFromDate { get; set; }
    public DateTime CalculateToDate { get; set; }
}


#region Validator  

public class CompetencyManagerEvaluationAddValidator : AbstractValidator<CompetencyManagerEvaluationAddDto>
{
    public CompetencyManagerEvaluationAddValidator()
    {
        // For a byte, NotEmpty fails on the default 0, so a payload that never sets the type is
        // rejected.
        RuleFor(x => x.ManagerEvaluatorType)
            .NotEmpty()
            .WithMessage(PerformanceSystemCommonRes.ManagerEvaluatorTypeRequired);

        // Only values 1 and 2 add further rules. Any other non-zero value, such as 3, passes with
        // only the non-empty check.
        When(x => x.ManagerEvaluatorType == 1, () =>
        {
            RuleFor(x => x.CompetencyManagerHierarchies)
                .NotNull()
                .WithMessage(PerformanceSystemCommonRes.CompetencyManagerHierarchiesRequired)
                .Must(h => h == null || h.Count > 0)
                .WithMessage(PerformanceSystemCommonRes.CompetencyManagerHierarchiesRequired);

            RuleForEach(x => x.CompetencyManagerHierarchies).ChildRules(detail =>
            {
                // For an int, NotEmpty rejects 0, so each hierarchy entry needs a non-zero user
                // type code.
                detail.RuleFor(x => x.UserTypeCode)
                    .NotEmpty()
                    .WithMessage(PerformanceSystemCommonRes.UserTypeCodeRequired);

            });
        });

        When(x => x.ManagerEvaluatorType == 2, () =>
        {
            RuleFor(x => x.CompetencyManagerUser)
                .NotNull()
                .WithMessage(PerformanceSystemCommonRes.MsgEnterCompetencyManagerUser);


        });

    }
}

public class CompetencyManagerUserValidator : AbstractValidator<CompetencyManagerUserDto>
{
    public CompetencyManagerUserValidator()
    {

        // NotEmpty rejects a UserCode of 0.
        RuleFor(x => x.UserCode)
            .NotEmpty()
            .WithMessage(PerformanceSystemCommonRes.UserTypeCodeRequired);



        // With EvaluateAllEmployee false, the employees must be listed explicitly and at least one
        // is needed.
        When(x => !x.EvaluateAllEmployee, () =>
        {
            RuleFor(x => x.CompetencyManagerUserEmployees)
                .NotNull()
                .WithMessage(PerformanceSystemCommonRes.MsgCompetencyManagerUserEmployeesRequired)
                .Must(h => h == null || h.Count > 0)
                .WithMessage(PerformanceSystemCommonRes.MsgCompetencyManagerUserEmployeesRequired);

            RuleForEach(x => x.CompetencyManagerUserEmployees).ChildRules(detail =>
            {
                detail.RuleFor(d => d.EmployeeCode).NotNull()
                    .GreaterThan(0)
                    .WithMessage(PerformanceSystemCommonRes.EmployeeCodeRequired);

            });
        });




    }
}
#endregion
