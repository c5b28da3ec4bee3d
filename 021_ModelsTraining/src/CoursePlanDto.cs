/*
 * Holds a dated plan for running a course in three shapes. CoursePlanDto carries dates, trainers,
 * capacity, degrees, publish and register lead days, scope flags, client and branch fields, nested
 * course, trainer and language objects, and child lists for outlines, media, sessions, sections,
 * positions, levels and employees. CoursePlanGridDto repeats the scalar fields without the client,
 * branch and child lists, and CoursePlanListDto holds only the code, names and maximum degree. No
 * validator is defined for these types in this file.
 */
using Models.Training.Resource;
using SharedKernel.Global.Dto;
using System.ComponentModel.DataAnnotations;
using FluentValidation;

namespace Models.Training
{
    public class CoursePlanDto
    {
        public int? CoursePlanCode { get; set; }
        /// <summary>
        /// Links the plan to its course; the Course property below holds a CourseGridDto view of
        /// that course.
        /// </summary>
        public int CourseCode { get; set; }
        public int LanguageCode { get; set; }
        public string? CoursePlanRequirments { get; set; }
        public string? CoursePlanContents { get; set; }
        public int CoursePlanNumber { get; set; } = 0;
        /// <summary>
        /// Nullable, so "no fee given" (null) stays distinct from a fee of 0.
        /// </summary>
        public double? Fees { get; set; }
        public string? Location { get; set; }
        public string? LocationAddress { get; set; }
        public string? LocationMapLink { get; set; }

        /// <summary>
        /// Non-nullable, so a DTO that never sets the dates holds DateTime.MinValue. DaysCount and
        /// MinimumAttendanceDaysCount are stored as given, not computed from the dates here.
        /// </summary>
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public int DaysCount { get; set; }
        public int MinimumAttendanceDaysCount { get; set; }
        /// <summary>
        /// The internal and external trainer codes are both nullable and independent of each other.
        /// The internal trainer resolves to EmployeeListDto, the external one to TrainerDto.
        /// </summary>
        public int? InternalTrainerCode { get; set; }
        public int? ExternalTrainerCode { get; set; }

        public int Capacity { get; set; }
        public int CapacityWaitingList { get; set; }

        public bool IsEvaluatedAfterFinish { get; set; } = false;
        public bool IsHasDegrees { get; set; } = false;

        /// <summary>
        /// Stored as given, separately from IsHasDegrees; null means no degree value was sent.
        /// </summary>
        public double? MaxDegree { get; set; }
        public double? SuccessDegree { get; set; }

        /// <summary>
        /// Nullable, so a missing lead time (null) differs from a lead of 0 days.
        /// </summary>
        public int? PublishBeforeStartDaysCount { get; set; }
        public int? RegisterBeforeStartDaysCount { get; set; }
        public int Status { get; set; }


        public bool IsForAllCompany { get; set; } = false;
        public bool IsDependOnEmployee { get; set; } = false;
        public int ClientCode { get; set; }
        public int BranchId { get; set; }
        public string? BranchName { get; set; }
        public string? SemesterTypes { get; set; }
        /// <summary>
        /// A nullable bool with three states (true, false and not given), unlike the other flags
        /// here, which default to false.
        /// </summary>
        public bool? IsRequiredPositionCourse { get; set; }
        public CreateModifyDto? Audit { get; set; }

        public CourseGridDto? Course { get; set; }

        public EmployeeListDto? InternalTrainer { get; set; }
        public TrainerDto? ExternalTrainer { get; set; }
        public LanguageDto? Language { get; set; }


        public List<CoursePlanOutLineDto>? CoursePlanOutLines { get; set; }
        public List<CoursePlanMediaDto>? CoursePlanMedias { get; set; }

        public List<CoursePlanSessionDto>? CoursePlanSessions { get; set; }
        public List<CoursePlanSectionDto>? CoursePlanSections { get; set; }
        public List<CoursePlanPositionDto>? CoursePlanPositions { get; set; }
        public List<CoursePlanLevelDto>? CoursePlanLevels { get; set; }
        public List<CoursePlanEmployeeDto>? CoursePlanEmployees { get; set; }

    }
    public class CoursePlanListDto
    {
        /// <summary>
        /// The list shape has its own Name and Arabic_Name, which CoursePlanDto lacks, and keeps
        /// only MaxDegree of the degree fields.
        /// </summary>
        public int? CoursePlanCode { get; set; }

        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public double? MaxDegree { get; set; }

    }
    public class CoursePlanGridDto
    {
        public int? CoursePlanCode { get; set; }
        public int CourseCode { get; set; }
        public int LanguageCode { get; set; }
        public string? CoursePlanRequirments { get; set; }
        public string? CoursePlanContents { get; set; }
        public int CoursePlanNumber { get; set; } = 0;
        public double? Fees { get; set; }
        public string? Location { get; set; }
        public string? LocationAddress { get; set; }
        public string? LocationMapLink { get; set; }

        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public int DaysCount { get; set; }
        public int MinimumAttendanceDaysCount { get; set; }
        public int? InternalTrainerCode { get; set; }
        public int? ExternalTrainerCode { get; set; }

        public int Capacity { get; set; }
        public int CapacityWaitingList { get; set; }

        public bool IsEvaluatedAfterFinish { get; set; } = false;
        public bool IsHasDegrees { get; set; } = false;

        public double? MaxDegree { get; set; }
        public double? SuccessDegree { get; set; }

        public int? PublishBeforeStartDaysCount { get; set; }
        public int? RegisterBeforeStartDaysCount { get; set; }
        public int Status { get; set; }


        public string? SemesterTypes { get; set; }
        public bool IsForAllCompany { get; set; } = false;
        public bool IsDependOnEmployee { get; set; } = false;
        /// <summary>
        /// The grid shape nests the full CourseDto and EmployeeDto, whereas CoursePlanDto uses the
        /// lighter CourseGridDto and EmployeeListDto.
        /// </summary>
        public CourseDto? Course { get; set; }

        public EmployeeDto? InternalTrainer { get; set; }
        public TrainerDto? ExternalTrainer { get; set; }
        public LanguageDto? Language { get; set; }
        public CreateModifyDto? Audit { get; set; }

    }


}
