/*
 * Holds one application setting as a string key and value, with an id.
 */
namespace SharedKernel.Global.Dto
{
    public class AppSettingModel
    {
        public int AppSettingId { get; set; }
        public string KeySetting { get; set; }
        public string ValueSetting { get; set; }
    }
}
