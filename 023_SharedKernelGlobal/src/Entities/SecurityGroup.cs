/*
 * Maps a security group by code, with English and Arabic names.
 */
#nullable disable

namespace SharedKernel.Global.Entities
{
    public class SecurityGroup
    {
        public int SecurityGroupCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
