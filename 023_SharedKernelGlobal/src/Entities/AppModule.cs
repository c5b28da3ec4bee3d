/*
 * Data holder for one application module: its numeric code, English and Arabic names, a licensing
 * flag and the license number.
 */
#nullable disable

namespace SharedKernel.Global.Entities
{
    public class AppModule
    {
        public int AppModuleCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public bool IsLicensed { get; set; }
        public string LicenseNumber { get; set; }
    }
}
