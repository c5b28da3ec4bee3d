/*
 * Declares the AutoMapper profile that pairs survey, question, answer, orientation and audit
 * entities with their DTOs. Most pairs use ReverseMap, so one declaration covers both directions.
 * The few custom rules rename a collection member or keep an incoming DTO from setting a
 * navigation property. PagingResult wrappers get their own maps, and their items are converted
 * through the element maps declared here.
 */
using AutoMapper;
using DAL.AdditionalHR.Entities;
using DAL.AdditionalHR.Entities.Orientations;
using DAL.AdditionalHR.Entities.Survey;
using Models.AdditionalHR;
using Models.AdditionalHR.Orientations;
using Models.AdditionalHR.Survey;
using SharedKernel.AdditionalHR.Dtos;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Entities;
using DALTATO.ExtensionMethods.Paging;
using QuestionTemplate = DAL.AdditionalHR.Entities.QuestionTemplate;

namespace BLL.AdditionalHR
{
    public class AutoMapping : Profile
    {
        public AutoMapping()
        {
            #region Survey
            #region SurveyType
            CreateMap<SurveyType, SurveyTypeDto>()
                .ReverseMap();
            CreateMap<SurveyTypeCategory, SurveyTypeCategoryDto>()
                .ReverseMap();
            // Mapping a PagingResult depends on the SurveyType element map above to convert its
            // items.
            CreateMap<PagingResult<SurveyType>, PagingResult<SurveyTypeDto>>()
                .ReverseMap();
            #endregion
            #region SurveyCategory
            CreateMap<SurveyCategory, SurveyCategoryDto>()
                .ReverseMap();
            CreateMap<PagingResult<SurveyCategory>, PagingResult<SurveyCategoryDto>>()
                .ReverseMap();
            #endregion
            #region Survey
            CreateMap<Survey, SurveyDto>();
            // The entity-to-DTO and DTO-to-entity directions are declared separately, so the
            // ignore applies only when a DTO becomes an entity and leaves SurveyType unset.
            CreateMap<SurveyDto, Survey>()
                .ForMember(s => s.SurveyType, opt => opt.Ignore());
            CreateMap<PagingResult<Survey>, PagingResult<SurveyDto>>()
                .ReverseMap();
            #endregion
            // Maps the MultiChoiceAnswers collection onto LstMultiChoiceAnswerModel. ReverseMap
            // also inverts this simple member path for the DTO-to-entity direction.
            CreateMap<QuestionTemplate, QuestionTemplateDtoAdditionalHR>()
                .ForMember(p => p.LstMultiChoiceAnswerModel, options => options.MapFrom(x => x.MultiChoiceAnswers)).ReverseMap();
            CreateMap<SurveyQuestion, SurveyQuestionDto>().ReverseMap();

            CreateMap<MultiChoiceAnswer, MultiChoiceAnswerDtoAddintionalHR>().ReverseMap();
            CreateMap<RatingAnswer, RatingAnswersDtoAdditionalHR>().ReverseMap();
            // The ranking answer entity comes from the Recruitment data namespace, not the
            // AdditionalHR entities.
            CreateMap<DAL.Recruitment.Entities.RankingAnswer, RankingAnswerDtoAdditionalHR>().ReverseMap();
            

            #endregion
            #region Employee Survey
            CreateMap<EmployeeSurveyQuestionAnswer, SurveyQuestionDto>().ReverseMap();


            // EmployeeSurveyAppService uses this pair to turn submitted answer DTOs into entities
            // for both adding and editing answers.
            CreateMap<EmployeeSurveyQuestionAnswer, EmployeeSurveyQuestionAnswerDto>().ReverseMap();

            #endregion

            CreateMap<OrientationQuestionAnswer, OrientationQuestionAnswerDto>().ReverseMap();

            #region Orientation
            CreateMap<Orientation, OrientationDto>().ReverseMap();
            CreateMap<OrientationFile, OrientationFileDto>().ReverseMap();
            CreateMap<EmployeeOrientation, EmployeeOrientationDto>().ReverseMap();
            CreateMap<OrientationsQuestion, OrientationsQuestionDto>().ReverseMap();
            CreateMap<OrientationsFilesSubtitle, OrientationsFilesSubtitleDto>().ReverseMap();
            #endregion

            CreateMap<CreateModify, CreateModifyDto>().ReverseMap();
        }
    }
}
