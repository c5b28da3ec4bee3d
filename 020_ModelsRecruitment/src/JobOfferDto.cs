/*
 * Carries a job offer for one candidate and recruit job. It holds the email text, the audit fields
 * with their Hijri forms, a detail list, a status byte and several view and edit flags. Two
 * helpers stamp creation or modification audit data onto a given instance and return that same
 * instance.
 */
using SharedKernel.Global.Helper;
using System;
using System.Collections.Generic;

namespace Models.Recruitment
{
    public class JobOfferDto
    {
        /// <summary>
        /// JobOfferDetails starts as an empty list, so details can be added without a null check.
        /// </summary>
        public JobOfferDto()
        {
            JobOfferDetails = new List<JobOfferDetailDto>();
        }

        public int? JobOfferCode { get; set; }
        public int RecruitJobCode { get; set; }
        public int ForeignerUserCode { get; set; }
        public string RecruitJobName { get; set; }
        public string CandidateName { get; set; }
        public string CandidateEmail { get; set; }
        public string EmailSubject { get; set; }
        public string EmailContent { get; set; }
        public int? CreatedBy { get; set; }
        public string CreatedByName { get; set; }
        public DateTime? CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }
        public List<JobOfferDetailDto> JobOfferDetails { get; set; }
        public byte OfferStatus { get; set; }
        public string Comment { get; set; }
        public bool SendEmail { get; set; }
        public string SectionName { get; set; }
        public string SectionCode { get; set; }
        public string OldOfferSectionCode { get; set; }
        public int MasterRequestCode { get; set; }
        public int SerialNumber { get; set; }
        public bool IsAvailableToCancel { get; set; }
        public int LastOfferId { get; set; }
        public bool IsViewDetails { get; set; }
        public bool IsEdit { get; set; }
        public bool IsAddingJObOfferRequest { get; set; }
        /// <summary>
        /// Stamps the passed dto, which need not be this instance, with the current UTC time, the
        /// acting user code and the Hijri form of that time. It then returns the same dto so the
        /// call can be chained.
        /// </summary>
        public JobOfferDto CreateCreationAudit(JobOfferDto dto, int actionBy)
        {
            dto.CreationDate = DateTime.UtcNow;
            dto.CreatedBy = actionBy;
            // The cast cannot meet a null value, because CreationDate was assigned just above.
            dto.CreationDateHijri = DateUtilities.ConvertDateToHijri((DateTime)dto.CreationDate, 0);
            return dto;
        }

        /// <summary>
        /// Follows the same steps as CreateCreationAudit but writes to the modification fields,
        /// leaving the creation fields as they are.
        /// </summary>
        public JobOfferDto CreateModificationAudit(JobOfferDto dto, int actionBy)
        {
            dto.ModificationDate = DateTime.UtcNow;
            dto.ModifiedBy = actionBy;
            dto.ModificationDateHijri = DateUtilities.ConvertDateToHijri((DateTime)dto.ModificationDate, 0);
            return dto;
        }
    }
}
