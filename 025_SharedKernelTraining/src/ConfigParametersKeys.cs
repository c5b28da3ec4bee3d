/*
 * Holds a settings lookup query whose {0} placeholder takes the key, plus one key name.
 */
namespace SharedKernel.Training
{
    public static class ConfigParametersKeys
    {
        public static string QueryGetConfigParameterValueByKey => "SELECT ConfigValue FROM ConfigParameter WHERE ConfigKey='{0}'";
        public static string LocationManadatory => "LocationManadatory";
    }
}
