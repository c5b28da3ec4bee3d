/*
 * Language with a code, two names, an Audit of type CreateModifyDto and a Discriminator string
 * that this type never reads.
 */
namespace SharedKernel.Global.Dto
{
    public class LanguageDto
    {
        public int? LanguageCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }

        public virtual CreateModifyDto Audit { get; set; }

        public string Discriminator { get; set; }
    }
}
