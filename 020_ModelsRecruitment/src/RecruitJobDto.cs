/*
 * Full editable shape of a recruit job: its scalar settings, its creation and modification fields,
 * and lists of the questions, interview stages, offer parameters, countries, online columns,
 * education statuses, nationalities and branches attached to it. The child items carry
 * RecruitJobCode back to this job. Each list stays null until it is assigned, so readers must
 * check for null before iterating.
 */
using System;
using System.Collections.Generic;
using SharedKernel.Global.Dto;

namespace Models.Recruitment
{
    public class RecruitJobDto
    {
        public int? RecruitJobCode { get; set; }
        public int JobCategoryCode { get; set; }
        public string PositionCode { get; set; }
        public byte ContractCode { get; set; }
        public int WorkSiteCode { get; set; }
        public byte GenderCode { get; set; }
        public bool OnlineStatus { get; set; }
        public int? MinWorkingHours { get; set; }
        public int? MaxWorkingHours { get; set; }
        public decimal? JobSalaryFrom { get; set; }
        public byte ConstantJobLocation { get; set; }
        public byte InternalJob { get; set; }
        public DateTime? LastApplayDate { get; set; }
        public string JobDescription { get; set; }
        public string JobDescriptionEn { get; set; }
        public int? AvailablePositions { get; set; }
        public int? FromExperience { get; set; }
        public int? ToExperience { get; set; }
        public bool IsActive { get; set; }
        public int? JobRoleCode { get; set; }
        public int? JobTypeCode { get; set; }
        public decimal? JobSalaryTo { get; set; }
        public bool Negotiable { get; set; }
        public string FilePath { get; set; }
        /// <summary>
        /// Creation and modification values appear here as separate fields and again inside Audit;
        /// this class does not copy between them.
        /// </summary>
        public DateTime? CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
        public int? CreatedBy { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }
        /// <summary>
        /// Responsible evaluators are held twice, as this string and as
        /// UserCodeResponsibleEvaluationList; nothing in this class keeps the two in step.
        /// </summary>
        public string UserCodeResponsibleEvaluation { get; set; }
        public byte? GeneralTypeCode { get; set; }
        public int Status { get; set; }
        public int? NewEmployeesRequestCode { get; set; }
        public bool ShowConditionJob { get; set; }
        public bool IgnoreEducationStatus { get; set; }
        public string PositionName { get; set; }
        public string JobCategoryName { get; set; }
        public string WorkSiteName { get; set; }
        public CreateModifyDto Audit { get; set; }
        /// <summary>
        /// Holds raw bytes next to FilePath; neither value is derived from the other here.
        /// </summary>
        public byte[] Content { get; set; }
        /// <summary>
        /// Only this list and RecruitJobOnlineColumn are virtual, so only they can be overridden in
        /// a derived class.
        /// </summary>
        public virtual List<RecruitJobQuestionDto> RecruitJobQuestions { get; set; }
        public List<PersonalInterviewStagesDto> PersonalInterviewStages { get; set; }
        public List<RecruitJobStagesDto> RecruitJobStages { get; set; }
        public List<RecruitJobOfferParameterDto> RecruitJobOfferParameters { get; set; }
        public List<RecruitJobCountryDto> RecruitJobCountries { get; set; }
        public virtual List<RecruitJobOnlineColumnDto> RecruitJobOnlineColumn { get; set; }
        public List<int> UserCodeResponsibleEvaluationList { get; set; }
        public List<RecruitJobEducationDto>  RecruitJobEducations { get; set; }
        public List<RecruitJobNationalityDto> RecruitJobNationalities { get; set; }
        public List<RecruitJobBranchDto> RecruitJobBranchs { get; set; }
    }
}
