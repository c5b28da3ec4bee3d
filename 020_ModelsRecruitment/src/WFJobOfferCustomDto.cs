/*
 * Carries the input for a custom job offer, which JobOfferCustomValidator checks. It holds a
 * recruit job code, a foreigner given by an optional code or by names and phone number, the acting
 * user and time, and a detail list that the constructor starts empty.
 */
using SharedKernel.Global.Helper;
using System;
using System.Collections.Generic;

namespace Models.Recruitment
{
    public class WFJobOfferCustomDto
    {
        public WFJobOfferCustomDto()
        {
            JobOfferDetails = new List<JobOfferDetailDto>();
        }
        public int? JobOfferCode { get; set; }
        public int RecruitJobCode { get; set; }
        public int? ForeignerUserCode { get; set; }
        public string ForeignerName{ get; set; }
        public string ForeignerArabic_Name { get; set; }
        public string ForeignerPhoneNumber { get; set; }

        public int? ActionBy { get; set; }
        public DateTime? ActionDate { get; set; }

        public List<JobOfferDetailDto> JobOfferDetails { get; set; }
        
    }
}
