/*
 * Carries a security user's identity and settings as a mutable set of auto-properties with a
 * public parameterless constructor, so serializers and mappers can create it empty and then fill
 * it.
 */
using System.Diagnostics.CodeAnalysis;

namespace SharedKernel.Global.Dto {
   public class SecurityUserDto {
        public SecurityUserDto() { }
        public int SecurityUserCode { get; set; }
        public int SecurityGroupCode { get; set; }
        public string UserName { get; set; }
        public bool IsActive { get; set; }
        public bool IsAdmin { get; set; }
        public string Lang { get; set; }
        public string MobileLang { get; set; }
        public string Skin { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string UserImage { get; set; }
        public bool IsEditable { get; set; }
        public string Email { get; set; }
        public bool RecieveEmailNotifications { get; set; }
        /// <summary>
        /// Nullable codes keep "no value" apart from 0; nothing here keeps EmployeeCode and
        /// UserTypeCode in step with the navigation objects below, so a code and its navigation
        /// object can disagree unless whoever fills them sets both.
        /// </summary>
        public int? EmployeeCode { get; set; }
        public int? UserTypeCode { get; set; }
        public int? DefaultMenuCode { get; set; }
        public int? MaxStorageSize { get; set; }
        public int SecurityLevel { get; set; }
        public bool IsFirstLogin { get; set; }
        
        public bool RecruitResponsibleInterview { get; set; }
        /// <summary>
        /// Being virtual, both navigation properties can be overridden by subclasses; each starts
        /// as null.
        /// </summary>
        public virtual EmployeeListDto EmployeeCodeNavigation { get; set; }
        public virtual UserTypeDto UserTypeCodeNavigation { get; set; }
    }
}
