/*
 * Entity for a named, bilingual employee filter rule with an active flag, audit data and the
 * criteria it stores. The criteria come in three forms: text lists of codes for each
 * organisational dimension, from/to code pairs, and nullable from/to date bounds for hiring,
 * contract, contract expiry and probation dates. EmployeeFilter keeps the rule as text next to
 * these fields.
 */
using SharedKernel.Global.Entities;

namespace DAL.AdditionalHR.Entities;

public class EmployeeRuleFilter
{
    public int EmployeeRuleFilterId { get; set; }
    public string Name { get; set; } = null!;
    public string Arabic_Name { get; set; } = null!;
    public string EmployeeFilter { get; set; } = null!;
    public bool IsActive { get; set; }
    public string DepartmentCodes { get; set; } = null!;
    public string DivisionCodes { get; set; } = null!;
    public string LevelCodes { get; set; } = null!;
    public string LocationCodes { get; set; } = null!;
    public string PositionCodes { get; set; } = null!;
    public string SectionCodes { get; set; } = null!;
    public string SecurityGroupCodes { get; set; } = null!;
    public string FromDepartmentCode { get; set; } = null!;
    public string ToDepartmentCode { get; set; } = null!;
    public string FromDivisionCode { get; set; } = null!;
    public string ToDivisionCode { get; set; } = null!;
    public string FromPositionCode { get; set; } = null!;
    public string ToPositionCode { get; set; } = null!;
    public string FromSectionCode { get; set; } = null!;
    public string ToSectionCode { get; set; } = null!;
    /// <summary>
    /// Level and location bounds are nullable bytes, unlike the string department, division,
    /// position and section bounds above.
    /// </summary>
    public byte? FromLevelCode { get; set; }
    public byte? ToLevelCode { get; set; }
    public byte? FromLocationCode { get; set; }
    public byte? ToLocationCode { get; set; }
    public DateTime? FromHiringDate { get; set; }
    public DateTime? ToHiringDate { get; set; }
    public DateTime? FromContractDate { get; set; }
    public DateTime? ToContractDate { get; set; }
    public DateTime? FromContractExpireDate { get; set; }
    public DateTime? ToContractExpireDate { get; set; }
    public DateTime? FromProbationDate { get; set; }
    public DateTime? ToProbationDate { get; set; }
    public int? SalaryPayWayCode { get; set; }

    /// <summary>
    /// Creation and modification audit data, declared as non-null.
    /// </summary>
    public CreateModify Audit { get; set; } = null!;
}
