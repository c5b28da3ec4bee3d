using DAL.PMS.IRepositories;
using DAL.PMS.IRepositories.Appraisal;
using DAL.PMS.IRepositories.PerformanceSystem;
using DALTATO.ArchitectureBase.IRepositories;
using System;

namespace DAL.PMS
{
    /// <summary>
    /// عقد خاص بنمط العمل class UnitOfWork لصفوف  IUnitOfWork حيث تكون هذه الواجهة
    /// </summary>
    public interface IUnitOfWork : IDisposable
    {
        /// <summary>
        /// .TrackingEntities بالسجلات التي تم تعقبها خلال DAL بيانات نمط العمل
        /// </summary>
        LogData LogData { get; set; }

        /// <summary>
        /// تفرغ جميع التغيرات على بيانات نمط العمل بالتتالي في مرة واحدة
        /// </summary>
        int Commit();

        /// <summary>
        /// طبقة الوصول لجدول الدوائر
        /// </summary>
        IDepartmentRepo DepartmentRepo { get; }

        /// <summary>
        /// طبقة الوصول لجدول ملف الموظف
        /// </summary>
        IEmployeeRepo EmployeeRepo { get; }

        /// <summary>
        /// طبقة الوصول لجدول الوظائف
        /// </summary>
        IPositionRepo PositionRepo { get; }

        /// <summary>
        /// طبقة الوصول لجدول أنواع العقوبات التأديبية
        /// </summary>
        IPenaltiesListRepo PenaltiesListRepo { get; }

        /// <summary>
        /// طبقة الوصول لجدول المسميات الوظيفية
        /// </summary>
        ISectionRepo SectionRepo { get; }

        /// <summary>
        /// طبقة الوصول لجدول حسابات نظام نمط العمل
        /// </summary>
        ISecurityUserRepo SecurityUserRepo { get; }

        /// <summary>
        /// User types are exposed through a read repository, so this unit of work offers no writes
        /// for them.
        /// </summary>
        IGenericReadRepository<Entities.UserType> UserTypeRepository { get; }

        /// <summary>
        /// طريقة احتساب مجموعة مؤشرات
        /// </summary>
        IGenericRepository<DAL.PMS.Entities.Appraisal.CalculationMethod> CalculationMethodRepo { get; }

        IGenericRepository<DAL.PMS.Entities.Appraisal.CategoryType> CategoryTypeRepo { get; }

        /// <summary>
        /// The AppraisalCategory repository
        /// </summary>
        IAppraisalCategoryRepo<DAL.PMS.Entities.Appraisal.AppraisalCategory> AppraisalCategoryRepo { get; }

        /// <summary>
        /// The AppraisalCategoryDepartment repository
        /// </summary>
        IAppraisalCategoryDepartmentRepo<DAL.PMS.Entities.Appraisal.AppraisalCategoryDepartment> AppraisalCategoryDepartmentRepo { get; }

        /// <summary>
        /// The AppraisalCategoryType repository
        /// </summary>
        IAppraisalCategoryTypeRepo<DAL.PMS.Entities.Appraisal.AppraisalCategoryType> AppraisalCategoryTypeRepo { get; }

        /// <summary>
        /// The AppraisalElement repository
        /// </summary>
        IAppraisalElementRepo<DAL.PMS.Entities.Appraisal.AppraisalElement> AppraisalElementRepo { get; }

        /// <summary>
        /// The AppraisalElementCategory repository
        /// </summary>
        IAppraisalElementCategoryRepo<DAL.PMS.Entities.Appraisal.AppraisalElementCategory> AppraisalElementCategoryRepo { get; }

        /// <summary>
        /// The AppraisalElementEmployee repository
        /// </summary>
        IAppraisalElementEmployeeRepo<DAL.PMS.Entities.Appraisal.AppraisalElementEmployee> AppraisalElementEmployeeRepo { get; }

        /// <summary>
        /// The AppraisalElementGroup repository
        /// </summary>
        IAppraisalElementGroupRepo<DAL.PMS.Entities.Appraisal.AppraisalElementGroup> AppraisalElementGroupRepo { get; }

        /// <summary>
        /// The AppraisalElementPosition repository
        /// </summary>
        IAppraisalElementPositionRepo<DAL.PMS.Entities.Appraisal.AppraisalElementPosition> AppraisalElementPositionRepo { get; }

        /// <summary>
        /// The AppraisalElementSection repository
        /// </summary>
        IAppraisalElementSectionRepo<DAL.PMS.Entities.Appraisal.AppraisalElementSection> AppraisalElementSectionRepo { get; }

        /// <summary>
        /// The AppraisalElementLevel repository
        /// </summary>
        IAppraisalElementLevelRepo<DAL.PMS.Entities.Appraisal.AppraisalElementLevel> AppraisalElementLevelRepo { get; }

        /// <summary>
        /// The Appraisallevel repository
        /// </summary>
        IAppraisallevelRepo<DAL.PMS.Entities.Appraisal.Appraisallevel> AppraisallevelRepo { get; }

        /// <summary>
        /// The AttendancePointMissingFingerprint repository
        /// </summary>
        IAttendancePointMissingFingerprintRepo<DAL.PMS.Entities.Appraisal.AttendancePointMissingFingerprint> AttendancePointMissingFingerprintRepo { get; }

        /// <summary>
        /// The AttendancePointPenalty repository
        /// </summary>
        IAttendancePointPenaltyRepo<DAL.PMS.Entities.Appraisal.AttendancePointPenalty> AttendancePointPenaltyRepo { get; }

        /// <summary>
        /// The AttendancePointSetup repository
        /// </summary>
        IAttendancePointSetupRepo<DAL.PMS.Entities.Appraisal.AttendancePointSetup> AttendancePointSetupRepo { get; }

        /// <summary>
        /// The AttendancePointShortAndLate repository
        /// </summary>
        IAttendancePointShortAndLateRepo<DAL.PMS.Entities.Appraisal.AttendancePointShortAndLate> AttendancePointShortAndLateRepo { get; }

        /// <summary>
        /// The AttendancePointTimePermission repository
        /// </summary>
        IAttendancePointTimePermissionRepo<DAL.PMS.Entities.Appraisal.AttendancePointTimePermission> AttendancePointTimePermissionRepo { get; }

        /// <summary>
        /// The AttendancePointVacation repository
        /// </summary>
        IAttendancePointVacationRepo<DAL.PMS.Entities.Appraisal.AttendancePointVacation> AttendancePointVacationRepo { get; }

        /// <summary>
        /// The Curve repository
        /// </summary>
        ICurveRepo<DAL.PMS.Entities.Appraisal.Curve> CurveRepo { get; }

        /// <summary>
        /// The Curvedlevel repository
        /// </summary>
        ICurvedlevelRepo<DAL.PMS.Entities.Appraisal.Curvedlevel> CurvedlevelRepo { get; }
        /// <summary>
        /// The repositories below are typed by their Appraisal entity, and changes made through
        /// them are saved together by Commit.
        /// </summary>
        IDepartmentAppraisalElementRepo<DAL.PMS.Entities.Appraisal.DepartmentAppraisalElement> DepartmentAppraisalElementRepo { get; }
        /// <summary>
        /// Detail rows of a department appraisal element.
        /// </summary>
        IDepartmentAppraisalElementDetailRepo<DAL.PMS.Entities.Appraisal.DepartmentAppraisalElementDetail> DepartmentAppraisalElementDetailRepo { get; }
        /// <summary>
        /// Department evaluations.
        /// </summary>
        IDepartmentEvaluationRepo<DAL.PMS.Entities.Appraisal.DepartmentEvaluation> DepartmentEvaluationRepo { get; }
        /// <summary>
        /// Evaluation categories attached to a department evaluation.
        /// </summary>
        IDepartmentEvaluationCategoryRepo<DAL.PMS.Entities.Appraisal.DepartmentEvaluationCategory> DepartmentEvaluationCategoryRepo { get; }
        /// <summary>
        /// Employee evaluations.
        /// </summary>
        IEmployeeEvaluationRepo<DAL.PMS.Entities.Appraisal.EmployeeEvaluation> EmployeeEvaluationRepo { get; }
        /// <summary>
        /// Evaluation categories attached to an employee evaluation.
        /// </summary>
        IEmployeeEvaluationCategoryRepo<DAL.PMS.Entities.Appraisal.EmployeeEvaluationCategory> EmployeeEvaluationCategoryRepo { get; }
        /// <summary>
        /// Individual items of an employee evaluation.
        /// </summary>
        IEmployeeEvaluationItemRepo<DAL.PMS.Entities.Appraisal.EmployeeEvaluationItem> EmployeeEvaluationItemRepo { get; }
        /// <summary>
        /// Evaluation periods.
        /// </summary>
        IEvaluationPeriodRepo<DAL.PMS.Entities.Appraisal.EvaluationPeriod> EvaluationPeriodRepo { get; }
        /// <summary>
        /// Months belonging to an evaluation period.
        /// </summary>
        IEvaluationPeriodMonthRepo<DAL.PMS.Entities.Appraisal.EvaluationPeriodMonth> EvaluationPeriodMonthRepo { get; }
        /// <summary>
        /// Repeat dates of an evaluation.
        /// </summary>
        IEvaluationRepeatDatesRepo<DAL.PMS.Entities.Appraisal.EvaluationRepeatDates> EvaluationRepeatDatesRepo { get; }
        /// <summary>
        /// Evaluation types.
        /// </summary>
        IEvaluationTypeRepo<DAL.PMS.Entities.Appraisal.EvaluationType> EvaluationTypeRepo { get; }
        /// <summary>
        /// Who a given evaluation type allows to evaluate.
        /// </summary>
        IEvaluationTypeAllowedEvaluateRepo<DAL.PMS.Entities.Appraisal.EvaluationTypeAllowedEvaluate> EvaluationTypeAllowedEvaluateRepo { get; }
        /// <summary>
        /// Categories of an evaluation type.
        /// </summary>
        IEvaluationTypeCategoryRepo<DAL.PMS.Entities.Appraisal.EvaluationTypeCategory> EvaluationTypeCategoryRepo { get; }
        /// <summary>
        /// Elements within an evaluation type category.
        /// </summary>
        IEvaluationTypeCategoryElementRepo<DAL.PMS.Entities.Appraisal.EvaluationTypeCategoryElement> EvaluationTypeCategoryElementRepo { get; }
        /// <summary>
        /// Element categories of an evaluation type.
        /// </summary>
        IEvaluationTypeElementCategoryRepo<DAL.PMS.Entities.Appraisal.EvaluationTypeElementCategory> EvaluationTypeElementCategoryRepo { get; }
        /// <summary>
        /// Details of an evaluation type element category.
        /// </summary>
        IEvaluationTypeElementCategoryDetailRepo<DAL.PMS.Entities.Appraisal.EvaluationTypeElementCategoryDetail> EvaluationTypeElementCategoryDetailRepo { get; }
        /// <summary>
        /// Employees assigned to an evaluation type.
        /// </summary>
        IEvaluationTypeEmployeeRepo<DAL.PMS.Entities.Appraisal.EvaluationTypeEmployee> EvaluationTypeEmployeeRepo { get; }
        /// <summary>
        /// Elements of an evaluation type per employee.
        /// </summary>
        IEvaluationTypeEmployeeElementRepo<DAL.PMS.Entities.Appraisal.EvaluationTypeEmployeeElement> EvaluationTypeEmployeeElementRepo { get; }
        /// <summary>
        /// Details of an employee's evaluation type element.
        /// </summary>
        IEvaluationTypeEmployeeElementDetailRepo<DAL.PMS.Entities.Appraisal.EvaluationTypeEmployeeElementDetail> EvaluationTypeEmployeeElementDetailRepo { get; }
        /// <summary>
        /// Final details of an employee's evaluation type element.
        /// </summary>
        IEvaluationTypeEmployeeElementFinalDetailRepo<DAL.PMS.Entities.Appraisal.EvaluationTypeEmployeeElementFinalDetail> EvaluationTypeEmployeeElementFinalDetailRepo { get; }
        /// <summary>
        /// Setup of evaluation types.
        /// </summary>
        IEvaluationTypeSetupRepo<DAL.PMS.Entities.Appraisal.EvaluationTypeSetup> EvaluationTypeSetupRepo { get; }
        /// <summary>
        /// Employees covered by a supervisor privilege.
        /// </summary>
        ISupervisorPrivilegeEmployeeRepo<DAL.PMS.Entities.Appraisal.SupervisorPrivilegeEmployee> SupervisorPrivilegeEmployeeRepo { get; }
        /// <summary>
        /// Sections covered by a supervisor privilege.
        /// </summary>
        ISupervisorPrivilegeSectionRepo<DAL.PMS.Entities.Appraisal.SupervisorPrivilegeSection> SupervisorPrivilegeSectionRepo { get; }
        /// <summary>
        /// Promotion statuses.
        /// </summary>
        IPromotionStatusRepo<DAL.PMS.Entities.Appraisal.PromotionStatus> PromotionStatusRepo { get; }
        /// <summary>
        /// Relationships between departments.
        /// </summary>
        IDepartmentRelationshipRepo<DAL.PMS.Entities.Appraisal.DepartmentRelationship> DepartmentRelationshipRepo { get; }
        /// <summary>
        /// Relationships between sections.
        /// </summary>
        ISectionRelationshipRepo<DAL.PMS.Entities.Appraisal.SectionRelationship> SectionRelationshipRepo { get; }

        /// <summary>
        /// طريقة القياس
        /// </summary>
        /// <value>
        /// The how to measure repository.
        /// </value>
        IGenericRepository<DAL.PMS.Entities.HowToMeasure> HowToMeasureRepository { get; }

        /// <summary>
        /// نوع قيمة الهدف
        /// </summary>
        /// <value>
        /// The target value type repository.
        /// </value>
        IGenericRepository<DAL.PMS.Entities.TargetValueType> TargetValueTypeRepository { get; }

        /// <summary>
        /// The Config Parameter repository.
        /// </summary>
        /// <value>
        /// The Config Parameter repository.
        /// </value>
        IConfigParametersRepo ConfigParameterRepository { get; }
        /// <summary>
        /// المديرية
        /// </summary>
        /// <value>
        /// The division repository.
        /// </value>
        IGenericReadRepository<SharedKernel.Global.Entities.Division> DivisionRepository { get; }
        /// <summary>
        /// اضافي لسجلات الموظف
        /// </summary>
        /// <value>
        /// The employees extend repository.
        /// </value>
        IGenericReadRepository<SharedKernel.Global.Entities.EmployeesExtend> EmployeesExtendRepository { get; }
        /// <summary>
        /// درجات الهرمية التنظيمية
        /// </summary>
        /// <value>
        /// The level repository.
        /// </value>
        IGenericReadRepository<SharedKernel.Global.Entities.Level> LevelRepository { get; }


        /// <summary>
        /// نوع القياس
        /// </summary>
        /// <value>
        /// The measure type repository.
        /// </value>
        IGenericAuditRepository<DAL.PMS.Entities.MeasureType> MeasureTypeRepository { get; }

        /// <summary>
        /// فئة القياس
        /// </summary>
        /// <value>
        /// The measure category repository.
        /// </value>
        IGenericAuditRepository<DAL.PMS.Entities.MeasureCategory> MeasureCategoryRepository { get; }

        /// <summary>
        /// إعداد القياس
        /// </summary>
        /// <value>
        /// The measure setting repository.
        /// </value>
        IMeasureSettingRepo<DAL.PMS.Entities.MeasureSetting> MeasureSettingRepo { get; }

        /// <summary>
        /// إعداد القياس - إحتساب
        /// </summary>
        /// <value>
        /// The measure setting repository.
        /// </value>
        IMeasureSettingAssignationRepo<DAL.PMS.Entities.MeasureSettingAssignation> MeasureSettingAssignationRepo { get; }

        /// <summary>
        /// المستودع الشائع لنظام الاداء
        /// </summary>
        IPerformanceSysCommonRepo PerformanceSysCommonRepo { get; }

        /// <summary>
        /// ادوات القياس
        /// </summary>
        IGenericAuditRepository<DAL.PMS.Entities.PerformanceSystem.MeasureTool> MeasureToolRepository { get; }

        /// <summary>
        /// انواع ادوات القياس
        /// </summary>
        IGenericReadRepository<Entities.PerformanceSystem.MeasureToolType> MeasureToolTypeRepository { get; }
        /// <summary>
        /// أهداف الشركة
        /// </summary>
        IGenericAuditRepository<DAL.PMS.Entities.PerformanceSystem.CompanyGoal> CompanyGoalRepository { get; }
        /// <summary>
        /// أنواع الأهداف
        /// </summary>
        IGenericAuditRepository<DAL.PMS.Entities.PerformanceSystem.GoalType> GoalTypeRepository { get; }
        /// <summary>
        /// الأهداف
        /// </summary>
        IObjectiveRepo<DAL.PMS.Entities.PerformanceSystem.Objective> ObjectiveRepository { get; }
        /// <summary>
        /// عناصر مؤشرات الأداء
        /// </summary>
        IKPIElementRepo<DAL.PMS.Entities.PerformanceSystem.KPIElement> KPIElementRepository { get; }

        /// <summary>
        /// الأنواع في عناصر مؤشرات الأداء
        /// </summary>
        IGenericRepository<Entities.PerformanceSystem.KPIElementUserType> KPIElementUserTypeRepository { get; }

        /// <summary>
        /// انواع الكفاءات
        /// </summary>
        IGenericAuditRepository<PMS.Entities.PerformanceSystem.CompetencyType> CompetencyTypeRepository { get; }

        /// <summary>
        /// قواعد الكفاءات
        /// </summary>
        IGenericReadRepository<PMS.Entities.PerformanceSystem.CompetencyRule> CompetencyRuleRepository { get; }

        /// <summary>
        /// الكفاءات
        /// </summary>
        IGenericAuditRepository<PMS.Entities.PerformanceSystem.Competency> CompetencyRepository { get; }
        /// <summary>
        /// أنواع الكفاءة في الكفاءات
        /// </summary>
        IGenericRepository<DAL.PMS.Entities.PerformanceSystem.CompetencyCompetencyType> CompetencyCompetencyTypeRepo { get; }

        /// <summary>
        /// عناصر الكفاءات
        /// </summary>
        ICompetencyElementRepo<DAL.PMS.Entities.PerformanceSystem.CompetencyElement> CompetencyElementRepo { get; }

        /// <summary>
        /// الجدول الزمني الحكومي
        /// </summary>
        IGenericAuditRepository<DAL.PMS.Entities.PerformanceSystem.Evaluation> EvaluationRepository { get; }

        /// <summary>
        /// الجداول الداخلية الخاصة بالجدول الزمني الحكومي
        /// </summary>
        IGenericAuditRepository<DAL.PMS.Entities.PerformanceSystem.SubEvaluation> SubEvaluationRepository { get; }

        /// <summary>
        /// المسميات الوظيفية في عناصر الكفاءات
        /// </summary>
        IGenericReadRepository<PMS.Entities.PerformanceSystem.CompetencyElementSection> CompetencyElementSectionRepository { get; }

        /// <summary>
        /// الوظائف في عناصر الكفاءات
        /// </summary>
        IGenericReadRepository<PMS.Entities.PerformanceSystem.CompetencyElementPosition> CompetencyElementPositionRepository { get; }

        /// <summary>
        /// الدرجات المالية في عناصر الكفاءات
        /// </summary>
        IGenericReadRepository<PMS.Entities.PerformanceSystem.CompetencyElementLevel> CompetencyElementLevelRepository { get; }

        /// <summary>
        /// مسار العقوبة
        /// </summary>
        IGenericAuditRepository<DAL.PMS.Entities.PerformanceSystem.EvaluationTrack> EvaluationTrackRepository { get; }

        /// <summary>
        /// بنود العقوبة
        /// </summary>
        IGenericRepository<DAL.PMS.Entities.PerformanceSystem.EvaluationTrackDetail> EvaluationTrackDetailRepository { get; }
        /// <summary>
        /// طريقة احتساب مؤشر
        /// </summary>
        IGenericReadRepository<DAL.PMS.Entities.PerformanceSystem.KPICalculationMethod> KPICalculationMethodRepository { get; }

        /// <summary>
        /// إعداد الإستعراض
        /// </summary>
        /// <value>
        /// The appraisal setting repository.
        /// </value>
        IAppraisalSettingRepo<DAL.PMS.Entities.PerformanceSystem.AppraisalSetting> AppraisalSettingRepo { get; }

        /// <summary>
        /// بنود إعداد الإستعراض
        /// </summary>
        IGenericRepository<DAL.PMS.Entities.PerformanceSystem.AppraisalSettingDetail> AppraisalSettingDetailRepo { get; }

        /// <summary>
        /// موظفو الإستعراض
        /// </summary>
        IAppraisalSettingEmployeeRepo<DAL.PMS.Entities.PerformanceSystem.AppraisalSettingEmployee> AppraisalSettingEmployeeRepo { get; }

        /// <summary>
        /// يومية الإستعراض
        /// </summary>
        IAppraisalSettingPeriodRepo<DAL.PMS.Entities.PerformanceSystem.AppraisalSettingPeriod> AppraisalSettingPeriodRepo { get; }

        /// <summary>
        /// مفردات يومية الإستعراض
        /// </summary>
        IGenericReadRepository<DAL.PMS.Entities.PerformanceSystem.AppraisalSettingPeriodDetail> AppraisalSettingPeriodDetailRepo { get; }

        /// <summary>
        /// اهداف الاستعراض
        /// </summary>
        IAppraisalGoalSettingRepo<DAL.PMS.Entities.PerformanceSystem.AppraisalGoalSetting> AppraisalGoalSettingRepo { get; }

        /// <summary>
        /// بنود اهداف الاستعراض
        /// </summary>
        IGenericReadRepository<DAL.PMS.Entities.PerformanceSystem.AppraisalGoalSettingDetail> AppraisalGoalSettingDetailRepo { get; }

        /// <summary>
        /// المسؤولون عن اعتماد أهداف الاستعراض
        /// </summary>
        IGenericRepository<DAL.PMS.Entities.PerformanceSystem.AppraisalGoalSettingResponsible> AppraisalGoalSettingResponsibleRepo { get; }

        /// <summary>
        /// الأهداف الخاصة بأهداف الاستعراض
        /// </summary>
        IAppraisalGoalObjectiveRepo<DAL.PMS.Entities.PerformanceSystem.AppraisalGoalObjective> AppraisalGoalObjectiveRepo { get; }

        /// <summary>
        /// ابعاد الاهداف الخاصة بأهداف الاستعراض
        /// </summary>
        IGenericRepository<DAL.PMS.Entities.PerformanceSystem.AppraisalGoalObjectiveDetail> AppraisalGoalObjectiveDetailRepo { get; }

        /// <summary>
        /// مؤشرات الأداء الخاصة بأهداف الاستعراض
        /// </summary>
        IGenericRepository<DAL.PMS.Entities.PerformanceSystem.AppraisalGoalObjectiveKPI> AppraisalGoalObjectiveKPIRepo { get; }

        /// <summary>
        /// تفاصيل الهدف
        /// </summary>
        IAppGoalObjectiveDetailHistoryRepo<DAL.PMS.Entities.PerformanceSystem.AppraisalGoalObjectiveDetailHistory> AppGoalObjectiveDetailHistoryRepo { get; }

        /// <summary>
        /// يومية الاستعراض
        /// </summary>
        IAppraisalEmployeeperiodRepo<DAL.PMS.Entities.PerformanceSystem.AppraisalEmployeeperiod> AppraisalEmployeeperiodRepo { get; }
        /// <summary>
        /// مؤشرات الأداء للموظف استعراض
        /// </summary>
        IAppraisalEmployeeSubEvaluationRepo<DAL.PMS.Entities.PerformanceSystem.AppraisalEmployeeSubEvaluation> AppraisalEmployeeSubEvaluationRepo { get; }

        /// <summary>
        /// الخاصة بكل استعراض KPI تفاصيل مؤشرات الأداء الموظف
        /// </summary>
        IAppraisalEmployeeKPIRepo<DAL.PMS.Entities.PerformanceSystem.AppraisalEmployeeKPI> AppraisalEmployeeKPIRepo { get; }
        /// <summary>
        /// تقييم الموظف في استعراض الأداء
        /// </summary>
        IAppEmployeeEvaluationRepo AppEmployeeEvaluationRepo { get; }
        /// <summary>
        /// ادارة انواع التقييم بالكفاءات و السلوكيات 
        /// </summary>
        ICompetencySettingRepo<PMS.Entities.PerformanceSystem.CompetencySetting> CompetencySettingRepo { get; }

        /// <summary>
        /// اعداد تصنيف الكفاءة
        /// </summary>
        ICompetencyTypeSettingRepo<PMS.Entities.PerformanceSystem.CompetencyTypeSetting> CompetencyTypeSettingRepo { get; }

        /// <summary>
        /// بنود اعداد تصنيف الكفاءة
        /// </summary>
        ICompetencyTypeSettingDetailRepo<PMS.Entities.PerformanceSystem.CompetencyTypeSettingDetail> CompetencyTypeSettingDetailRepo { get; }

        /// <summary>
        /// بنود  اعداد الكفاءة سند الدوام
        /// </summary>
        IGenericAuditRepository<DAL.PMS.Entities.PerformanceSystem.CompetencySettingAttendance> CompetencySettingAttendanceRepo { get; }

        /// <summary>
        /// تقييم المدير للكفاءات
        /// </summary>
        ICompetencyManagerEvaluationRepo<Entities.PerformanceSystem.CompetencyManagerEvaluation> CompetencyManagerEvaluationRepo { get; }

        /// <summary>
        /// المستخدم في استعراض التقييم بالكفاءات
        /// </summary>
        IGenericReadRepository<Entities.PerformanceSystem.CompetencyManagerUser> CompetencyManagerUserRepo { get; }
        /// <summary>
        /// انواع التقييم في استعراض التقييم بالكفاءات
        /// </summary>
        IGenericReadRepository<Entities.PerformanceSystem.AppEvaluationType> AppEvaluationTypeRepo { get; }
        /// <summary>
        /// الهرمية في استعراض التقييم بالكفاءات
        /// </summary>
        IGenericReadRepository<Entities.PerformanceSystem.CompetencyManagerHierarchy> CompetencyManagerHierarchyRepo { get; }
        /// <summary>
        /// موظفي مقيمي التقييم العام في الاستعراض التقييم بالكفاءات
        /// </summary>
        IGenericReadRepository<Entities.PerformanceSystem.CompetencyManagerUserEmployee> CompetencyManagerUserEmployeeRepo { get; }
        /// <summary>
        /// تقييم انواع الكفاءات 
        /// </summary>
        IGenericRepository<Entities.PerformanceSystem.CompetencyTypeEvaluation> CompetencyTypeEvaluationRepo { get; }

        /// <summary>
        /// الكفاءات في اعتماد التقييم بالكفاءات
        /// </summary>
        IGenericRepository<Entities.PerformanceSystem.CompetencyEvaluation> CompetencyEvaluationRepo { get; }

        /// <summary>
        /// عناصر في اعتماد التقييم بالكفاءات
        /// </summary>
        IGenericRepository<Entities.PerformanceSystem.CompetencyElementEvaluation> CompetencyElementEvaluationRepo { get; }

        /// <summary>
        /// الدورات في اعتماد التقييم بالكفاءات
        /// </summary>
        IGenericRepository<Entities.PerformanceSystem.CompetencyEvaluationCourse> CompetencyEvaluationCourseRepo { get; }

        /// <summary>
        /// الدورات
        /// </summary>
        IGenericReadRepository<Entities.Course> CourseRepo { get; }
        /// <summary>
        /// اعتماد التقييم بالكفاءات
        /// </summary>
        ICompetencyApprovalRepo<Entities.PerformanceSystem.CompetencyApproval> CompetencyApprovalRepo { get; }

        /// <summary>
        /// الاسئلة
        /// </summary>
        IAppraisalSettingDetailQuestionRepo<Entities.AppraisalSettingDetailQuestion> AppraisalSettingDetailQuestionRepo { get; }

        /// <summary>
        /// اغلاق التقييم
        /// </summary>
        ICloseEvaluationRepo CloseEvaluationRepo { get; }
    }
}
