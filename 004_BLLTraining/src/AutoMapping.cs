/*
 * AutoMapper profile that registers the entity-to-DTO pairs used by the training services. Every
 * CreateMap call is followed by ReverseMap, so each pair maps both ways: entity to DTO for reads,
 * and DTO back to entity as in AcademicYearService.Save. Several entities also get a map between
 * PagingResult types, so a paged entity result converts to a paged DTO result in one Map call, as
 * AcademicYearService.GetAllSearch does. IsArabic is a static culture check held alongside the
 * maps.
 */
using AutoMapper;
using DAL.Training.Entities;
using Models.Training;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Entities;

namespace BLL.Training
{
    public class AutoMapping : Profile
    {
        /// <summary>
        /// True only when the current culture's name, lowercased, equals "ar-eg". "ar-EG" gives
        /// true; "ar-SA" or plain "ar" give false. It is read at each get, so it follows whatever
        /// culture the calling thread has at that moment.
        /// </summary>
        public static bool IsArabic
        {
            get
            {
                return System.Globalization.CultureInfo.CurrentCulture.Name.ToLower() == "ar-eg" ? true : false;
            }
        }
        /// <summary>
        /// None of the maps configures members, so AutoMapper copies by matching property names. If
        /// a property is renamed on only one side, that value stops being copied.
        /// </summary>
        public AutoMapping()
        {

            #region System Common  
            // Maps for shared-kernel types that the training code also needs, for example
            // EmailTemplate for HelperMethods.GetEmailTemplate.
            CreateMap<CreateModify, CreateModifyDto>().ReverseMap();
            CreateMap<Creation, CreationDto>().ReverseMap();
            CreateMap<Division, DivisionDto>().ReverseMap();
            CreateMap<Division, DivisionListDto>()
                .ReverseMap();
            CreateMap<Department, DepartmentDto>().ReverseMap();
            CreateMap<Department, DepartmentListDto>()
                .ReverseMap();
            CreateMap<Section, SectionDto>().ReverseMap();
            CreateMap<Section, SectionListDto>()
                .ReverseMap();
            CreateMap<Position, PositionDto>().ReverseMap();
            CreateMap<Level, LevelDto>().ReverseMap();

            CreateMap<Employee, EmployeeDto>().ReverseMap();
            CreateMap<Employee, EmployeeListDto>()
                .ReverseMap();
            CreateMap<SecurityUser, SecurityUserDto>().ReverseMap();
            CreateMap<Language, LanguageDto>().ReverseMap();

            CreateMap<EmailTemplate, EmailTemplateDto>().ReverseMap();
            #endregion

            #region AcademicYear
            // Entities get up to three DTO shapes. AcademicYearService uses AcademicYearDto for
            // GetById, GetList and Save, and AcademicYearGridDto for GetAll and the paged search.
            CreateMap<AcademicYear, AcademicYearDto>().ReverseMap();
            CreateMap<AcademicYear, AcademicYearGridDto>().ReverseMap();
            CreateMap<AcademicYear, AcademicYearListDto>().ReverseMap();
            // The paged map converts each element of the page with the AcademicYear to
            // AcademicYearGridDto map above, so both maps are needed for GetAllSearch.
            CreateMap<DALTATO.ExtensionMethods.Paging.PagingResult<DAL.Training.Entities.AcademicYear>, DALTATO.ExtensionMethods.Paging.PagingResult<AcademicYearGridDto>>().ReverseMap();
            #endregion
            #region CourseCategory
            CreateMap<CourseCategory, CourseCategoryDto>().ReverseMap();
            CreateMap<CourseCategory, CourseCategoryGridDto>().ReverseMap();
            CreateMap<CourseCategory, CourseCategoryListDto>().ReverseMap();
            CreateMap<DALTATO.ExtensionMethods.Paging.PagingResult<DAL.Training.Entities.CourseCategory>, DALTATO.ExtensionMethods.Paging.PagingResult<CourseCategoryGridDto>>().ReverseMap();
            #endregion
            #region Trainer
            CreateMap<Trainer, TrainerDto>().ReverseMap();
            CreateMap<Trainer, TrainerGridDto>().ReverseMap();
            CreateMap<Trainer, TrainerListDto>().ReverseMap();
            CreateMap<DALTATO.ExtensionMethods.Paging.PagingResult<DAL.Training.Entities.Trainer>, DALTATO.ExtensionMethods.Paging.PagingResult<TrainerGridDto>>().ReverseMap();
            #endregion

            #region Course
            CreateMap<Course, CourseDto>().ReverseMap();
            CreateMap<Course, CourseGridDto>().ReverseMap();
            CreateMap<Course, CourseListDto>().ReverseMap();
            CreateMap<DALTATO.ExtensionMethods.Paging.PagingResult<DAL.Training.Entities.Course>, DALTATO.ExtensionMethods.Paging.PagingResult<CourseGridDto>>().ReverseMap();
            #region Course Child
            CreateMap<CourseOutLine, CourseOutLineDto>().ReverseMap();
            CreateMap<CourseMedia, CourseMediaDto>().ReverseMap();
            // Course media pages map to CourseMediaDto, the same type used for single items.
            CreateMap<DALTATO.ExtensionMethods.Paging.PagingResult<DAL.Training.Entities.CourseMedia>, DALTATO.ExtensionMethods.Paging.PagingResult<CourseMediaDto>>().ReverseMap();
            #endregion


            #endregion

            #region CoursePlan
            CreateMap<CoursePlan, CoursePlanDto>().ReverseMap();
            CreateMap<CoursePlan, CoursePlanGridDto>().ReverseMap();
            CreateMap<CoursePlan, CoursePlanListDto>().ReverseMap();
            CreateMap<DALTATO.ExtensionMethods.Paging.PagingResult<DAL.Training.Entities.CoursePlan>, DALTATO.ExtensionMethods.Paging.PagingResult<CoursePlanGridDto>>().ReverseMap();
            #region CoursePlan Child
            CreateMap<CoursePlanOutLine, CoursePlanOutLineDto>().ReverseMap();
            CreateMap<CoursePlanMedia, CoursePlanMediaDto>().ReverseMap();
            // CoursePlanMedia has paged maps to two DTO types; the destination type the caller
            // requests selects which one runs.
            CreateMap<DALTATO.ExtensionMethods.Paging.PagingResult<DAL.Training.Entities.CoursePlanMedia>, DALTATO.ExtensionMethods.Paging.PagingResult<CoursePlanMediaDto>>().ReverseMap();

            CreateMap<CoursePlanMedia, CoursePlanMediaGridDto>().ReverseMap();
            CreateMap<DALTATO.ExtensionMethods.Paging.PagingResult<DAL.Training.Entities.CoursePlanMedia>, DALTATO.ExtensionMethods.Paging.PagingResult<CoursePlanMediaGridDto>>().ReverseMap();
            CreateMap<CoursePlanSection, CoursePlanSectionDto>().ReverseMap();
            CreateMap<CoursePlanPosition, CoursePlanPositionDto>().ReverseMap();
            CreateMap<CoursePlanLevel, CoursePlanLevelDto>().ReverseMap();
            CreateMap<CoursePlanEmployee, CoursePlanEmployeeDto>().ReverseMap();
            // CoursePlanEmployee maps to both CoursePlanEmployeeDto and CoursePlanRegistrationDto.
            CreateMap<CoursePlanEmployee, CoursePlanRegistrationDto>().ReverseMap();
            // CoursePlanEmployeeDegreeDto is mapped from both CoursePlanRegistration and
            // CoursePlanEmployeeDegree. Because of ReverseMap, a degree DTO can be mapped back to
            // either entity, chosen by the destination type requested.
            CreateMap<CoursePlanRegistration, CoursePlanEmployeeDegreeDto>().ReverseMap();
            CreateMap<CoursePlanSession, CoursePlanSessionDto>().ReverseMap();
            // Session pages map element by element through the CoursePlanSession map just above.
            CreateMap<DALTATO.ExtensionMethods.Paging.PagingResult<DAL.Training.Entities.CoursePlanSession>, DALTATO.ExtensionMethods.Paging.PagingResult<CoursePlanSessionDto>>().ReverseMap();
            CreateMap<CoursePlanSessionAttendance, CoursePlanSessionAttendanceDto>().ReverseMap();
            // CoursePlanRegistrationDto is also a target of CoursePlanEmployee, so a registration
            // DTO can be mapped back to either entity type.
            CreateMap<CoursePlanRegistration, CoursePlanRegistrationDto>().ReverseMap();
            CreateMap<CoursePlanEmployeeDegree, CoursePlanEmployeeDegreeDto>().ReverseMap();
            CreateMap<CoursePlanSessionAttendance, CoursePlanSessionAttendanceDto>().ReverseMap();
            #endregion
            #endregion
        }
    }


}
