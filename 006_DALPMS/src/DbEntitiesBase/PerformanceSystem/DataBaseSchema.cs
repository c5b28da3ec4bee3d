/*
 * Constant holding the PMS database schema name.
 */
namespace DAL.PMS.DbEntitiesBase.PerformanceSystem;

public static class DataBaseSchema
{
    public const string PMS = "PMS";
}
