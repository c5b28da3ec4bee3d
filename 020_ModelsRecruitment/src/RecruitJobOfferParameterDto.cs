/*
 * Attaches an offer parameter to a recruit job at a given StepNumber, with a byte ParameterType
 * and English and Arabic names.
 */
namespace Models.Recruitment
{
    public class RecruitJobOfferParameterDto
    {
        public int RecruitJobOfferParameterCode { get; set; }
        public int RecruitJobCode { get; set; }
        public int JobOfferParameterCode { get; set; }
        public int StepNumber { get; set; }
        public byte ParameterType { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
