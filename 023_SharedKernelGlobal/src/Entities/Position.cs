/*
 * Maps one position row. It holds names, budget and actual headcounts split into local and
 * foreigner, a salary range, raise settings, certificate requirements and chart flags.
 * PositionCode is a string key, and UpperPosition has the same type. No navigation is declared, so
 * level, grade and category rows must be looked up by their codes.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace SharedKernel.Global.Entities
{
    public class Position
    {
        public string PositionCode { get; set; }
        /// <summary>
        /// Actual and Budget are short? whole counts, while their Local and Foreigner splits are
        /// double?; nothing here checks that the splits add up to the totals.
        /// </summary>
        public short? Actual { get; set; }
        public double? ActualForeigner { get; set; }
        public double? ActualLocal { get; set; }
        public string Arabic_Name { get; set; }
        public double? AutomaticRaiseAmount { get; set; }
        public double? AutomaticRaiseTotalLessThan { get; set; }
        public double? AverageSalary { get; set; }
        public short? Budget { get; set; }
        public double? BudgetForeigner { get; set; }
        public double? BudgetLocal { get; set; }
        public bool? CertificateOfMeasuringtheLevelOfSkillRequired { get; set; }
        public bool? Closed { get; set; }
        public bool? DrivingLicenceRequired { get; set; }
        public int? EnglishLanguageGradeCode { get; set; }
        public int? Extra { get; set; }
        public short? GradeCode { get; set; }
        public byte? GuestCode { get; set; }
        public bool? HealthCertificate { get; set; }
        public bool? HiddenInChart { get; set; }
        public bool? HideEmployees { get; set; }
        public bool? InFirstSlide { get; set; }
        public bool? IsDifferent { get; set; }
        public bool? IsFirstPosition { get; set; }
        public int? JobCategoryCode { get; set; }
        public byte? LevelCode { get; set; }
        public bool? MarineCertificateRequired { get; set; }
        /// <summary>
        /// MinimumSalary and MaximumSalary are independent double? values, and no rule here keeps
        /// the minimum at or below the maximum.
        /// </summary>
        public double? MaximumSalary { get; set; }
        public double? MinimumSalary { get; set; }
        public string Name { get; set; }
        public string PerformanceFormType { get; set; }
        public bool? RescueCertificateRequired { get; set; }
        public int? Shape { get; set; }
        public int? ShowEmployeeMax { get; set; }
        public bool? SubPosition { get; set; }
        public string UpperPosition { get; set; }
        public string WDName { get; set; }
    }
}
