/*
 * Flat data holder for one branch: display names, the server and database names it points to,
 * license limits, colour and visibility flags, with no behaviour of its own.
 */
namespace DAL.Recruitment.Models;

public class BranchModel
{
    /// <summary>
    /// BranchId and BranchCode are nullable, while BranchGroupCode and RoomsCount default to 0.
    /// </summary>
    public int? BranchId { get; set; }

    public string Name { get; set; } = null!;

    public string Arabic_Name { get; set; } = null!;

    public string DataBaseName { get; set; } = null!;

    public string ServerName { get; set; } = null!;

    public string LogDatabaseName { get; set; } = null!;

    public string DCenterFolderName { get; set; } = null!;

    public bool IsVisible { get; set; }

    public bool IsDefault { get; set; }

    /// <summary>
    /// The license counts are held as strings, and this class does no parsing or range checking on
    /// them.
    /// </summary>
    public string EmployeesCountLicense { get; set; } = null!;

    public string UsersCountLicense { get; set; } = null!;

    public string ConcurrentUsersCountLicense { get; set; } = null!;

    public int? BranchCode { get; set; }

    public string? PayrollDataBaseName { get; set; }

    public string? PayrollServerName { get; set; }

    public string BranchColor { get; set; } = null!;

    public string InventoryBranchCountLicense { get; set; } = null!;

    public int RoomsCount { get; set; }

    public int BranchGroupCode { get; set; }
}
