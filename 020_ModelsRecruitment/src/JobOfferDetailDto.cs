/*
 * Holds one parameter value within a job offer, along with the parameter's names in both
 * languages, its byte type, its order and two further value fields.
 */
namespace Models.Recruitment
{
    public class JobOfferDetailDto
    {
        public int JobOfferDetailCode { get; set; }
        public int JobOfferCode { get; set; }
        public int JobOfferParameterCode { get; set; }
        public string ParameterValue { get; set; }
        public string ParameterName { get; set; }
        public string ParameterNameAr { get; set; }
        public byte ParameterType { get; set; }
        public int OrderNo { get; set; }
        public string ParameterValue2 { get; set; }
        public string ParameterValueEn { get; set; }
    }
}
