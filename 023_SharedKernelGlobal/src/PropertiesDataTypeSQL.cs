/*
 * SQL column type names for date and time values, kept as string constants.
 */
namespace SharedKernel.Global
{
    public static class PropertiesDataTypeSQL
    {
        public const string DataTypeDateTime = "datetime";
        public const string DataTypeDate = "date";
        public const string DataTypeTime = "time";
    }
}
