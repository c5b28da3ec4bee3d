/*
 * Carries one configuration parameter as a string key and a string value.
 */
namespace SharedKernel.Global.Dto
{
    public class ConfigParameterDto
    {
        public string ConfigKey { get; set; }
        public string ConfigValue { get; set; }
    }
}
