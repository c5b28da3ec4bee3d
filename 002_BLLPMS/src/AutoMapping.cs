/*
 * Registers AutoMapper mappings between persistence entities and their DTOs or models, so services
 * can convert in either direction through one configured mapper. Every CreateMap call runs once,
 * in the constructor, when the profile is added to a mapper configuration; after that the
 * configuration is fixed. Nearly every pair is made two-way with ReverseMap, and a few directions
 * skip navigation properties. A static IsArabic flag reports whether the current thread culture is
 * Egyptian Arabic.
 */
using AutoMapper;
using DAL.PMS.Entities;
using DAL.PMS.Entities.Appraisal;
using DAL.PMS.Entities.PerformanceSystem;
using DAL.PMS.Model;
using DALTATO.ExtensionMethods.Paging;
using Models.PMS;
using Models.PMS.Appraisal;
using Models.PMS.PerformanceSystem;
using Models.PMS.PerformanceSystem.QuestionTemplate;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Entities;
using System;
using System.Globalization;

namespace BLL.PMS
{
    public partial class AutoMapping : Profile
    {
        /// <summary>
        /// Order among these calls does not matter, since AutoMapper resolves maps by type pair
        /// once configuration is built. A second CreateMap for the same source and destination pair
        /// would add another registration, so check for an existing line before adding one.
        /// </summary>
        public AutoMapping()
        {
            // Open generic map, so any PagingResult<T> can be mapped to PagingResult<U>. The
            // element mapping from T to U must also be registered here, or the closed map fails
            // when it runs.
            CreateMap(typeof(PagingResult<>), typeof(PagingResult<>));
            // ReverseMap adds the destination-to-source map too, matching members by name in both
            // directions.
            CreateMap<CreateModify, CreateModifyDto>().ReverseMap();
            CreateMap<HowToMeasure, HowToMeasureDto>().ReverseMap();
            CreateMap<TargetValueType, TargetValueTypeDto>().ReverseMap();
            CreateMap<MeasureType, MeasureTypeDto>().ReverseMap();
            // One entity can feed several DTO shapes, such as a full form and a grid row. Each
            // pair is registered on its own, and the caller picks the shape by the destination
            // type it asks for.
            CreateMap<MeasureType, MeasureTypeGridDto>().ReverseMap();
            CreateMap<MeasureCategory, MeasureCategoryDto>().ReverseMap();
            CreateMap<MeasureSetting, MeasureSettingDto>().ReverseMap();
            CreateMap<MeasureSetting, MeasureSettingGridDto>().ReverseMap();
            CreateMap<MeasureSetting, MeasureSettingListDto>().ReverseMap();
            CreateMap<MeasureSettingDivision, MeasureSettingDivisionDto>().ReverseMap();
            CreateMap<MeasureSettingDepartment, MeasureSettingDepartmentDto>().ReverseMap();
            CreateMap<MeasureSettingSection, MeasureSettingSectionDto>().ReverseMap();
            CreateMap<MeasureSettingPosition, MeasureSettingPositionDto>().ReverseMap();
            CreateMap<MeasureSettingLevel, MeasureSettingLevelDto>().ReverseMap();
            CreateMap<MeasureSettingEmployee, MeasureSettingEmployeeDto>().ReverseMap();
            CreateMap<MeasureSettingAssignation, MeasureSettingAssignationDto>().ReverseMap();
            CreateMap<CalculationMethod, CalculationMethodDto>().ReverseMap();
            CreateMap<CategoryType, CategoryTypeDto>().ReverseMap();
            // The Ignore follows ReverseMap, so it applies only when a DTO is mapped back to an
            // AppraisalCategory entity. The CalculationMethod navigation stays untouched, and the
            // link comes from the entity's own key fields. The entity-to-DTO direction still fills
            // CalculationMethod.
            CreateMap<AppraisalCategory, AppraisalCategoryDto>().ReverseMap().ForMember(p => p.CalculationMethod, o => o.Ignore());
            CreateMap<AppraisalCategoryDepartment, AppraisalCategoryDepartmentDto>().ReverseMap();
            CreateMap<AppraisalElement, AppraisalElementDto>().ReverseMap();
            CreateMap<AppraisalElementGroup, AppraisalElementGroupDto>().ReverseMap();
            CreateMap<AppraisalElementLevel, AppraisalElementLevelDto>().ReverseMap();
            // The same pattern as AppraisalCategory: mapping a DTO back to the entity leaves the
            // AppraisalCategory navigation unset, but it is still copied out when reading.
            CreateMap<AppraisalElementCategory, AppraisalElementCategoryDto>().ReverseMap().ForMember(p => p.AppraisalCategory, o => o.Ignore());
            CreateMap<Appraisallevel, AppraisallevelDto>().ReverseMap();
            CreateMap<AttendancePointSetup, AttendancePointSetupDto>().ReverseMap();
            CreateMap<Curve, CurveDto>().ReverseMap();
            CreateMap<DepartmentAppraisalElement, DepartmentAppraisalElementDto>().ReverseMap();
            // Entity-bound mapping skips the EvaluationType navigation; read mapping still
            // includes it.
            CreateMap<DepartmentEvaluation, DepartmentEvaluationDto>().ReverseMap().ForMember(p => p.EvaluationType, o => o.Ignore());
            CreateMap<DepartmentRelationship, DepartmentRelationshipDto>().ReverseMap();
            CreateMap<EmployeeEvaluation, EmployeeEvaluationDto>().ReverseMap();
            CreateMap<EmployeeEvaluationCategory, EmployeeEvaluationCategoryModel>().ReverseMap();
            CreateMap<EvaluationTypeCategory, EvaluationTypeCategoryDto>().ReverseMap();
            CreateMap<PromotionStatus, PromotionStatusDto>().ReverseMap();
            CreateMap<Curvedlevel, CurvedlevelDto>().ForMember(p => p.Curve, o => o.Ignore()).ForMember(p => p.Appraisallevel, o => o.Ignore()).ReverseMap();
            CreateMap<AttendancePointVacation, AttendancePointVacationDto>().ReverseMap();
            CreateMap<AttendancePointPenalty, AttendancePointPenaltyDto>().ReverseMap();
            CreateMap<AttendancePointTimePermission, AttendancePointTimePermissionDto>().ReverseMap();
            CreateMap<AttendancePointMissingFingerprint, AttendancePointMissingFingerprintDto>().ReverseMap();
            CreateMap<AttendancePointShortAndLate, AttendancePointShortAndLateDto>().ReverseMap();
            CreateMap<AppraisalCategoryType, AppraisalCategoryTypeDto>().ReverseMap();
            CreateMap<AppraisalElementSection, AppraisalElementSectionDto>().ReverseMap();
            CreateMap<AppraisalElementPosition, AppraisalElementPositionDto>().ReverseMap();
            CreateMap<AppraisalElementEmployee, AppraisalElementEmployeeDto>().ReverseMap();
            // Reverse direction only: saving a detail DTO does not fill the AppraisalElement
            // navigation.
            CreateMap<DepartmentAppraisalElementDetail, DepartmentAppraisalElementDetailDto>().ReverseMap().ForMember(p => p.AppraisalElement, o => o.Ignore());
            CreateMap<DepartmentEvaluationCategory, DepartmentEvaluationCategoryDto>().ReverseMap();
            CreateMap<SectionRelationship, SectionRelationshipDto>().ReverseMap();
            CreateMap<Department, DepartmentDto>().ReverseMap();
            CreateMap<MeasureTool, MeasureToolDto>().ReverseMap();
            CreateMap<CompanyGoal, CompanyGoalDto>().ReverseMap();
            CreateMap<GoalType, GoalTypeDto>().ReverseMap();
            CreateMap<Objective, ObjectiveDto>().ReverseMap();
            CreateMap<KPIElement, KPIElementDto>().ReverseMap();
            CreateMap<KPIElementUserType, KPIElementUserTypeDto>().ReverseMap();
            CreateMap<CompetencyType, CompetencyTypeDto>().ReverseMap();
            CreateMap<Competency, CompetencyDto>().ReverseMap();
            CreateMap<CompetencyElement, CompetencyElementDto>().ReverseMap();
            CreateMap<CompetencyElementLevel, CompetencyElementLevelDto>().ReverseMap();
            CreateMap<CompetencyElementSection, CompetencyElementSectionDto>().ReverseMap();
            CreateMap<CompetencyElementPosition, CompetencyElementPositionDto>().ReverseMap();
            CreateMap<Evaluation, EvaluationDto>().ReverseMap();
            CreateMap<SubEvaluation, SubEvaluationDto>().ReverseMap();
            CreateMap<EvaluationTrack, EvaluationTrackDto>().ReverseMap();
            CreateMap<EvaluationTrackDetail, EvaluationTrackDetailDto>().ReverseMap();
            CreateMap<AppEvaluationType, AppEvaluationTypeDto>().ReverseMap();
            // AppraisalSetting has separate add and edit DTOs. Each one maps both ways on its own,
            // so a field added to one of them is not mapped through the other.
            CreateMap<AppraisalSetting, AppraisalSettingAddDto>().ReverseMap();
            CreateMap<AppraisalSetting, AppraisalSettingEditDto>().ReverseMap();
            CreateMap<AppraisalSettingDetail, AppraisalSettingDetailAddDto>().ReverseMap();
            CreateMap<AppraisalSettingDetail, AppraisalSettingDetailAddEditDto>().ReverseMap();
            CreateMap<AppraisalSettingPeriodDetail, AppraisalSettingPeriodDetailDto>().ReverseMap();
            CreateMap<AppraisalGoalSettingDetail, AppraisalGoalSettingDetailAddDto>().ReverseMap();
            CreateMap<AppraisalGoalSettingDetail, AppraisalGoalSettingDetailEditDto>().ReverseMap();
            CreateMap<AppraisalSettingDetailQuestion, AppraisalSettingDetailQuestionAddEditDto>().ReverseMap();
            CreateMap<AppraisalSettingEmployee, AppraisalSettingEmployeeDto>().ReverseMap();
            CreateMap<AppraisalSettingPeriod, AppraisalSettingPeriodAddDto>().ReverseMap();
            CreateMap<AppraisalSettingPeriod, AppraisalSettingPeriodEditDto>().ReverseMap();
            CreateMap<AppraisalGoalSetting, AppraisalGoalSettingAddDto>().ReverseMap();
            CreateMap<AppraisalGoalSetting, AppraisalGoalSettingEditDto>().ReverseMap();
            CreateMap<AppraisalGoalSettingResponsible, AppraisalGoalSettingResponsibleDto>().ReverseMap();
            CreateMap<CompetencySetting, CompetencySettingDto>().ReverseMap();
            CreateMap<CompetencyTypeSetting, CompetencyTypeSettingDto>().ReverseMap();
            CreateMap<CompetencyTypeSettingDetail, CompetencyTypeSettingDetailDto>().ReverseMap();
            CreateMap<CompetencySettingAttendance, CompetencySettingAttendanceDto>().ReverseMap();
            CreateMap<CompetencyManagerEvaluation, CompetencyManagerEvaluationAddDto>().ReverseMap();
            CreateMap<CompetencyManagerUser, CompetencyManagerUserDto>().ReverseMap();
            CreateMap<CompetencyManagerUserEmployee, CompetencyManagerUserEmployeeDto>().ReverseMap();
            CreateMap<CompetencyManagerHierarchy, CompetencyManagerHierarchyDto>().ReverseMap();
            CreateMap<EmployeeEvaluationSurveyAnswer, EmployeeEvaluationSurveyAnswerDto>().ReverseMap();
            CreateMap<CloseEvaluation, CloseEvaluationModel>().ReverseMap();
            // The source here is a model rather than an entity, so this pair converts between two
            // transfer shapes. Member names must still line up, because nothing here maps between
            // different names.
            CreateMap<EmployeeEvaluationModel, AppEmployeeEvaluationGridDto>().ReverseMap();
            CreateMap<EmailTemplateModel, EmailTemplateDto>().ReverseMap();
            CreateMap<SecurityUserCustomModel, SecurityUserCustomDto>().ReverseMap();
            // The same model maps to two different DTOs, and the destination type chosen at the
            // call site decides which set of fields is filled.
            CreateMap<SecurityUserCustomModel, SecurityUserCustomForAppGoalSettingMangerDto>().ReverseMap();
        }

        /// <summary>
        /// Read again on every access from CultureInfo.CurrentCulture, so the result follows the
        /// calling thread's culture rather than a value fixed at startup.
        /// </summary>
        public static bool IsArabic
        {
            get
            {
                // The culture name is lowercased, so "ar-EG" matches. Only this one culture is
                // Arabic here: "ar-SA" or neutral "ar" return false.
                return CultureInfo.CurrentCulture.Name.ToLower() == "ar-eg";
            }
        }
    }
}
