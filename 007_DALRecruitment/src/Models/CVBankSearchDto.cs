/*
 * Adds optional CV bank filters to the fields inherited from QuickSearchDto; each filter is
 * nullable, so an unset filter differs from a code of 0.
 */
using SharedKernel.Global.Dto;

namespace DAL.Recruitment.Models;

public class CVBankSearchDto : QuickSearchDto
{
    public int? SrchNationalityCode { get; set; }

    public int? SrchCountryCode { get; set; }

    public int? SrchCityCode { get; set; }

    public int? SrchVisaStatusCode { get; set; }

    public int? SrchMaritalCode { get; set; }

    public int? SrchMilitaryCode { get; set; }

    /// <summary>
    /// Unlike the other filters, the position code is a string.
    /// </summary>
    public string? SrchPositionCode { get; set; }

    public int? SrchJobCategoryCode { get; set; }

    public int? SrchWorkSiteCode { get; set; }

    public int? SrchJobRoleCode { get; set; }
}
