/*
 * Constants for the PMS schema name and a plural suffix.
 */
namespace DAL.PMS
{
    public static class SchemaName
    {
        public const string PMS = "PMS";
    }

    public static class PluralSuffix
    {
        public const string s = "s";
    }
}
