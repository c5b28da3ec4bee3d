/*
 * Exposes the database schema names "Appraisal" and "dbo" as read-only static strings.
 */
namespace SharedKernel.PMS;

public static class DatabaseSettingsFields
{
    public static string AppraisalSchema => "Appraisal";
    public static string DboSchema => "dbo";
}
