/*
 * Maps one application user: names, login, language and skin, images and access flags.
 * SecurityGroupCode is a non-nullable int, so every user has a group code, and its type matches
 * SecurityGroup.SecurityGroupCode. EmployeeCode is int? and may be absent.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace SharedKernel.Global.Entities
{
    public class SecurityUser
    {
        public int SecurityUserCode { get; set; }
        public string Arabic_Name { get; set; }
        public int? DefaultMenuCode { get; set; }
        public string Email { get; set; }
        public int? EmployeeCode { get; set; }
        /// <summary>
        /// IsActive, IsAdmin and IsEditable are plain bool, so a new instance starts with all three
        /// false.
        /// </summary>
        public bool IsActive { get; set; }
        public bool IsAdmin { get; set; }
        public bool IsEditable { get; set; }
        public string Lang { get; set; }
        public int? MaxStorageSize { get; set; }
        public string Name { get; set; }
        public string Password { get; set; }
        public bool RecieveEmailNotifications { get; set; }
        public bool RecruitResponsibleInterview { get; set; }
        public int SecurityGroupCode { get; set; }
        public int SecurityLevel { get; set; }
        public string SignaturePhoto { get; set; }
        public string Skin { get; set; }
        public string UserImage { get; set; }
        public string UserName { get; set; }
        public int? UserTypeCode { get; set; }
    }
}
