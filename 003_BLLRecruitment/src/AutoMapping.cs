/*
 * Registers the AutoMapper conversions between the recruitment data-layer entities and their DTOs,
 * inside the constructor of a Profile that a mapper configuration loads. Most pairs are declared
 * once with ReverseMap, so the same rule serves reading (entity to DTO) and saving (DTO to
 * entity). Members are matched by name unless a ForMember line renames or ignores one. For each
 * entity that is served in pages, a second map between the PagingResult wrappers lets a whole page
 * be converted in one call, with its items going through the element map. A few maps run in one
 * direction only, or are split into two explicit directions where the two sides name their
 * collections differently, and one member picks its text from the request's language flag at the
 * moment of mapping.
 */
using AutoMapper;
using DAL.Recruitment.Entities;
using DAL.Recruitment.Models;
using Models.Recruitment;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Entities;
using SharedKernel.Recruitment;
using DALTATO.ExtensionMethods.Paging;
using System;

namespace BLL.Recruitment;

public class AutoMapping : Profile
{
    /// <summary>
    /// Recomputed on every read from the current thread's culture. The name is lower-cased before
    /// the comparison, so both "ar-EG" and "ar-eg" give true, while another Arabic culture such as
    /// "ar-SA" gives false.
    /// </summary>
    public static bool IsArabic => System.Globalization.CultureInfo.CurrentCulture.Name.ToLower() == "ar-eg";

    /// <summary>
    /// Each CreateMap here only records a rule; nothing is converted until a mapper built from this
    /// profile is asked to map. A request for a type pair that is not registered in any loaded
    /// profile fails when that Map call is made.
    /// </summary>
    public AutoMapping()
    {

        // These two pairs use types from the shared-kernel namespaces rather than the recruitment
        // ones. Because of ReverseMap, a DTO can also be mapped back onto its entity type.
        CreateMap<CreateModify, CreateModifyDto>()
                .ReverseMap();

        CreateMap<Creation, CreationDto>()
                .ReverseMap();


        // CompanySize has two DTO shapes, this one and the list DTO below. The destination type
        // passed to Map decides which rule applies, and each shape has its own page map.
        CreateMap<DAL.Recruitment.Entities.CompanySize, Models.Recruitment.CompanySizeDto>()
            .ReverseMap();

        // A page map converts the PagingResult wrapper member by member, and any items of the
        // element type go through the element map above. Without that element map, converting a
        // page fails even though this wrapper map exists.
        CreateMap<PagingResult<DAL.Recruitment.Entities.CompanySize>, PagingResult<Models.Recruitment.CompanySizeDto>>()
            .ReverseMap();


        CreateMap<DAL.Recruitment.Entities.CompanySize, Models.Recruitment.CompanySizeListDto>()
           .ReverseMap();

        CreateMap<PagingResult<DAL.Recruitment.Entities.CompanySize>, PagingResult<Models.Recruitment.CompanySizeListDto>>()
            .ReverseMap();

        // Member matching ignores the type names, so the entity and DTO names may differ as long
        // as the member names line up.
        CreateMap<DAL.Recruitment.Entities.RecEndorsement, Models.Recruitment.EndorsementDto>()
            .ReverseMap();

        CreateMap<PagingResult<DAL.Recruitment.Entities.RecEndorsement>, PagingResult<Models.Recruitment.EndorsementDto>>()
            .ReverseMap();



        CreateMap<DAL.Recruitment.Entities.EvaluationParameter, Models.Recruitment.EvaluationParameterDto>()
            .ReverseMap();

        CreateMap<PagingResult<DAL.Recruitment.Entities.EvaluationParameter>, PagingResult<Models.Recruitment.EvaluationParameterDto>>()
            .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.JobCategory, Models.Recruitment.JobCategoryDto>()
         .ReverseMap();

        CreateMap<PagingResult<DAL.Recruitment.Entities.JobCategory>, PagingResult<Models.Recruitment.JobCategoryDto>>()
            .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.JobOfferParameter, Models.Recruitment.JobOfferParameterDto>()
.ReverseMap();

        CreateMap<PagingResult<DAL.Recruitment.Entities.JobOfferParameter>, PagingResult<Models.Recruitment.JobOfferParameterDto>>()
            .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.WorkSite, Models.Recruitment.WorkSiteDto>()
.ReverseMap();

        // WorkSite has three DTO shapes. Of these, only the grid shape gets a page map in this
        // profile.
        CreateMap<DAL.Recruitment.Entities.WorkSite, Models.Recruitment.WorkSiteGraidDto>()
.ReverseMap();

        CreateMap<PagingResult<DAL.Recruitment.Entities.WorkSite>, PagingResult<Models.Recruitment.WorkSiteGraidDto>>()
            .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.WorkSite, Models.Recruitment.WorkSiteListDto>()
.ReverseMap();


        CreateMap<DAL.Recruitment.Entities.JobType, Models.Recruitment.JobTypeDto>()
       .ReverseMap();

        CreateMap<PagingResult<DAL.Recruitment.Entities.JobType>, PagingResult<Models.Recruitment.JobTypeDto>>()
            .ReverseMap();


        CreateMap<DAL.Recruitment.Entities.JobRole, Models.Recruitment.JobRoleDto>()
       .ReverseMap();

        CreateMap<PagingResult<DAL.Recruitment.Entities.JobRole>, PagingResult<Models.Recruitment.JobRoleDto>>()
            .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.VisaStatus, Models.Recruitment.VisaStatusDto>()
       .ReverseMap();

        CreateMap<PagingResult<DAL.Recruitment.Entities.VisaStatus>, PagingResult<Models.Recruitment.VisaStatusDto>>()
            .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.ParameterType, Models.Recruitment.ParameterTypeDto>()
        .ReverseMap();

        CreateMap<PagingResult<DAL.Recruitment.Entities.ParameterType>, PagingResult<Models.Recruitment.ParameterTypeDto>>()
            .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.CompanyDomain, Models.Recruitment.CompanyDomainDto>()
        .ReverseMap();

        CreateMap<PagingResult<DAL.Recruitment.Entities.CompanyDomain>, PagingResult<Models.Recruitment.CompanyDomainDto>>()
            .ReverseMap();


        // Save adds the choices itself, so the choice list is read back but not mapped onto the entity.
        CreateMap<DAL.Recruitment.Entities.EvaluationParameter, Models.Recruitment.EvaluationParameterDto>()
            .ForMember(p => p.EvaluationParameterChoice, options => options.MapFrom(x => x.EvaluationParameterChoices))
        .ReverseMap()
            .ForMember(p => p.EvaluationParameterChoices, options => options.Ignore());

        // This map runs in one direction only. It is what lets the forward EvaluationParameter map
        // above convert its choice list, and nothing maps choice DTOs back into entities.
        CreateMap<DAL.Recruitment.Entities.EvaluationParameterChoice, Models.Recruitment.EvaluationParameterChoiceDto>();

        CreateMap<PagingResult<DAL.Recruitment.Entities.EvaluationParameter>, PagingResult<Models.Recruitment.EvaluationParameterDto>>()
            .ReverseMap();


        CreateMap<DAL.Recruitment.Entities.PersonalInterviewStages, Models.Recruitment.PersonalInterviewStagesDto>()
            .ReverseMap();

        CreateMap<PagingResult<DAL.Recruitment.Entities.PersonalInterviewStages>, PagingResult<Models.Recruitment.PersonalInterviewStagesDto>>()
            .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.QuestionType, Models.Recruitment.QuestionTypeDto>()
           .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.QuestionType, Models.Recruitment.QuestionTypeListDto>()
           .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.QuestionTemplate, Models.Recruitment.QuestionTemplateForQuesTempDto>()
            .ReverseMap();

        // The two collections have different names on each side, so they are wired by hand.
        // ReverseMap also carries these simple member paths back when a DTO is mapped onto a
        // QuestionTemplate.
        CreateMap<DAL.Recruitment.Entities.QuestionTemplate, Models.Recruitment.QuestionTemplateDto>()
                .ForMember(p => p.Rec_QuestionTemplatePositions,
                            options => options.MapFrom(x => x.QuestionTemplatePositions))
                .ForMember(p => p.LstMultiChoiceAnswerModel,
                            options => options.MapFrom(x => x.MultiChoiceAnswers))
            .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.QuestionTemplate, Models.Recruitment.QuestionTemplateGridDto>()
            .ReverseMap();

        CreateMap<PagingResult<DAL.Recruitment.Entities.QuestionTemplate>, PagingResult<Models.Recruitment.QuestionTemplateGridDto>>()
            .ReverseMap();


        CreateMap<DAL.Recruitment.Entities.ReasonsRejectHiring, Models.Recruitment.ReasonsRejectHiringDto>()
        .ReverseMap();

        CreateMap<PagingResult<DAL.Recruitment.Entities.ReasonsRejectHiring>, PagingResult<Models.Recruitment.ReasonsRejectHiringDto>>()
            .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.RecruitRequiredFiles, Models.Recruitment.RecruitRequiredFilesDto>()
       .ReverseMap();

        CreateMap<PagingResult<DAL.Recruitment.Entities.RecruitRequiredFiles>, PagingResult<Models.Recruitment.RecruitRequiredFilesDto>>()
            .ReverseMap();

        // ClosedAnswer, DateRangeAnswer, NumRangeAnswer, RatingAnswer and RankingAnswer each get
        // two DTO shapes in this profile: a question-template form and an answer form.
        // MultiChoiceAnswer has only one. The requested destination type picks the rule.
        CreateMap<DAL.Recruitment.Entities.ClosedAnswer, Models.Recruitment.ClosedQuestionTemplateDto>()
        .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.DateRangeAnswer, Models.Recruitment.DateRangeQuestionTemplateDto>()
        .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.MultiChoiceAnswer, Models.Recruitment.MultiChoiceAnswerDto>()
        .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.NumRangeAnswer, Models.Recruitment.NumRangeQuestionTemplateDto>()
        .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.QuestionTemplatePositions, Models.Recruitment.QuestionTemplatePositionsDto>()
        .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.RecruitClosedAnswer, Models.Recruitment.RecruitClosedAnswerDto>()
        .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.RatingAnswer, Models.Recruitment.RatingAnswersDto>()
      .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.RatingAnswer, Models.Recruitment.RatingQuestionTemplateDto>()
        .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.RankingAnswer, Models.Recruitment.RankingAnswerDto>()
        .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.RankingAnswer, Models.Recruitment.RankingQuestionTemplateDto>()
        .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.RecruitDateRangeAnswer, Models.Recruitment.RecruitDateRangeAnswerDto>()
        .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.DateRangeAnswer, Models.Recruitment.DateRangeAnswerDto>()
        .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.NumRangeAnswer, Models.Recruitment.NumRangeAnswerDto>()
        .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.RecruitMultiChoiceAnswer, Models.Recruitment.RecruitMultiChoiceAnswerDto>()
        .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.EvaluationInterviewStage, Models.Recruitment.EvaluationInterviewStageDto>()
        .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.JobOfferParameterGroup, Models.Recruitment.JobOfferParameterGroupDto>()
        .ReverseMap();

        // The type arguments are written DTO-first here, unlike the other page maps. Because
        // ReverseMap is applied, both directions still exist.
        CreateMap<PagingResult<Models.Recruitment.JobOfferParameterGroupDto>, PagingResult<DAL.Recruitment.Entities.JobOfferParameterGroup>>()
            .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.ClosedAnswer, Models.Recruitment.ClosedAnswerDto>()
        .ReverseMap();

        // This is the read direction only. It flattens text and the type code from the linked
        // question template onto the DTO. QuestionTypeName takes the Arabic name when
        // HeaderDataProperties.IsSecondLang is true at the time of mapping, and the plain name
        // otherwise, so the same entity can give different DTO text from one request to the next.
        CreateMap<DAL.Recruitment.Entities.RecruitJobQuestion, Models.Recruitment.RecruitJobQuestionDto>()
            .ForMember(p => p.QuestionDescription,
                       options => options.MapFrom(x => x.QuestionTemplateNavigation.QuestionDescription))
             .ForMember(p => p.QuestionDescription_Arabic,
                       options => options.MapFrom(x => x.QuestionTemplateNavigation.QuestionDescription_Arabic))
             .ForMember(p => p.QuestionTypeCode,
                       options => options.MapFrom(x => x.QuestionTemplateNavigation.QuestionTypeCode))
             .ForMember(p => p.QuestionTypeName,
                       options => options.MapFrom(x => HeaderDataProperties.IsSecondLang ? x.QuestionTemplateNavigation.QuestionTypeNavigation.Arabic_Name : x.QuestionTemplateNavigation.QuestionTypeNavigation.Name))
             .ForMember(p => p.Rec_RecruitMultiChoiceAnswer,
                        options => options.MapFrom(x => x.RecruitMultiChoiceAnswers));


        // This is the write direction, kept separate from the read map above so that the six
        // Rec_-prefixed answer lists each land on their entity collection. The flattened template
        // fields from the read map have no counterpart here; other members are copied by matching
        // name.
        CreateMap<Models.Recruitment.RecruitJobQuestionDto, DAL.Recruitment.Entities.RecruitJobQuestion>()
            .ForMember(p => p.RecruitMultiChoiceAnswers,
                        options => options.MapFrom(x => x.Rec_RecruitMultiChoiceAnswer))
            .ForMember(p => p.RecruitClosedAnswers,
                        options => options.MapFrom(x => x.Rec_RecruitClosedAnswer))
            .ForMember(p => p.RecruitDateRangeAnswers,
                        options => options.MapFrom(x => x.Rec_RecruitDateRangeAnswer))
            .ForMember(p => p.RecruitNumRangeAnswers,
                        options => options.MapFrom(x => x.Rec_RecruitNumRangeAnswer))
            .ForMember(p => p.RecruitRatingAnswers,
                        options => options.MapFrom(x => x.Rec_RecruitRatingAnswer))
            .ForMember(p => p.RecruitRankingAnswers,
                        options => options.MapFrom(x => x.Rec_RecruitRankingAnswer));

        // This page map has no ReverseMap, so only entity pages can be turned into DTO pages.
        CreateMap<PagingResult<DAL.Recruitment.Entities.RecruitJobQuestion>, PagingResult<RecruitJobQuestionDto>>();


        CreateMap<DAL.Recruitment.Entities.RecruitJobAnswer, Models.Recruitment.RecruitJobAnswerDto>()
       .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.RecruitJobOnlineColumn, Models.Recruitment.RecruitJobOnlineColumnDto>()
        .ReverseMap();


        CreateMap<DAL.Recruitment.Entities.ShowOnlineRecruitColumn, Models.Recruitment.ShowOnlineRecruitColumnDto>()
        .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.RecruitJobOfferParameter, Models.Recruitment.RecruitJobOfferParameterDto>()
     .ReverseMap();


        CreateMap<DAL.Recruitment.Entities.RecruitJobCountry, Models.Recruitment.RecruitJobCountryDto>()
       .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.RecruitJobNationalities, Models.Recruitment.RecruitJobNationalityDto>()
        .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.RecruitJobEducations, Models.Recruitment.RecruitJobEducationDto>()
        .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.RecruitJobStages, Models.Recruitment.RecruitJobStagesDto>()
        .ReverseMap();

        // Paged RecruitJob results rely on the RecruitJob element map declared just below, which
        // registers both directions.
        CreateMap<PagingResult<RecruitJobDto>, PagingResult<RecruitJob>>()
           .ReverseMap();


        CreateMap<RecruitJobBranchDto, RecruitJobBranch>()
     .ReverseMap();

        // The online-column list is singular on the DTO and plural on the entity. The explicit
        // path renames it on the way out, and ReverseMap renames it back when a DTO is saved.
        CreateMap<DAL.Recruitment.Entities.RecruitJob, Models.Recruitment.RecruitJobDto>()
                .ForMember(p => p.RecruitJobOnlineColumn,
                            options => options.MapFrom(x => x.RecruitJobOnlineColumns))
            .ReverseMap();

        CreateMap<RecruitJobListDto, RecruitJob>()
.ReverseMap();

        // ApplyForJob is reached from two DTOs, this candidate view and ApplyForJobDto below.
        // Paging is registered only for the candidate view.
        CreateMap<RecruitJobCandidatesDto, ApplyForJob>()
.ReverseMap();
     


        CreateMap<RecruitEmployeeDto, RecruitEmployee>()
            .ReverseMap();


   

        // Nationality and VisaStatus are mapped here with the DTO named first. VisaStatus is also
        // registered entity-first further up, so the pair is declared in both orders.
        CreateMap<NationalityDto, Nationality>()
      .ReverseMap();


        CreateMap<VisaStatusDto, VisaStatus>()
     .ReverseMap();


        CreateMap<ApplyForJobDto, ApplyForJob>()
            .ReverseMap();

        CreateMap<PagingResult<RecruitJobCandidatesDto>, PagingResult<ApplyForJob>>()
            .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.JobApplyingStages, Models.Recruitment.JobApplyingStagesDto>()
            .ReverseMap();
        // The entity type name is singular while the DTO name is plural; only the member names
        // matter for matching.
        CreateMap<DAL.Recruitment.Entities.ForeignerJobStage, Models.Recruitment.ForeignerJobStagesDto>()
            .ReverseMap();

        // ForeignerUser has three DTO shapes (full, list and output), each mapped both ways. Map
        // calls must name the exact DTO type that is wanted.
        CreateMap<ForeignerUserDto, ForeignerUser>()
          .ReverseMap();

        CreateMap<ForeignerUserListDto, ForeignerUser>()
          .ReverseMap();

        CreateMap<ForeignerUserOutPutDto, ForeignerUser>()
          .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.JobApplyingStages, Models.Recruitment.JobApplyingStagesDto>()
          .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.JobApplyingStageDetail, Models.Recruitment.JobApplyingStageDetailDto>()
            .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.JobApplyingStageEvaluation, Models.Recruitment.JobApplyingStageEvaluationDto>()
            .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.JobApplyingStageFiles, Models.Recruitment.JobApplyingStageFilesDto>()
            .ReverseMap();





        CreateMap<DAL.Recruitment.Entities.City, Models.Recruitment.CityDto>()
     .ReverseMap();


        CreateMap<DAL.Recruitment.Entities.Location, Models.Recruitment.LocationDto>()
     .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.Country, Models.Recruitment.CountryDto>()
     .ReverseMap();

        // Search criteria DTOs map onto a search model. The result rows and their page wrapper are
        // mapped separately just below, both ways.
        CreateMap<CandidateApplyingStagesSearchDto, CandidateApplyingStagesSearch>()
             .ReverseMap();


        CreateMap<CandidateApplyingStagesDto, CandidateApplyingStagesModel>()
            .ReverseMap();

        CreateMap<PagingResult<CandidateApplyingStagesDto>, PagingResult<CandidateApplyingStagesModel>>()
            .ReverseMap();





        CreateMap<JobOfferDto, JobOffer>()
           .ReverseMap();

        CreateMap<JobOfferDetailDto, JobOfferDetail>()
           .ReverseMap();

        // The entity names are spelled "Hirinig" and must be used as written here. These maps link
        // the hiring DTOs to the details and required-files entities.
        CreateMap<HiringDetailsDto, HirinigDetails>()
           .ReverseMap();

        CreateMap<HiringRequiredFilesDto, HirinigRequiredFiles>()
           .ReverseMap();


        CreateMap<RecruitEmployeeContactDto, RecruitEmployeeContact>()
           .ReverseMap();

        CreateMap<RecruitEmployeeReferenceDto, RecruitEmployeeReference>()
           .ReverseMap();

        CreateMap<DAL.Recruitment.Entities.TermAndCondition, Models.Recruitment.TermAndConditionDto>()
           .ReverseMap();



        // Interview schedules map both ways with no renamed members, so every member to be copied
        // must have the same name on the entity and the DTO.
        CreateMap<DAL.Recruitment.Entities.InterviewSchedule, Models.Recruitment.InterviewScheduleDto>()
            .ReverseMap();

        CreateMap<RecruitEmployeeExperianceDto, RecruitEmployeeExperiance>()
           .ReverseMap();


        CreateMap<QuestionTemplateSurveyType, QuestionTemplateSurveyTypeDto>()
         .ReverseMap();

        CreateMap<QuestionTemplateSurveyCategory, QuestionTemplateSurveyCategoryDto>()
         .ReverseMap();


        // Position and its course list are mapped independently. A Position's course collection
        // converts through the PositionCourse rule only when member names line up on both sides.
        CreateMap<DAL.Recruitment.Entities.Position, Models.Recruitment.PositionDto>()
         .ReverseMap();

        CreateMap<PositionCourse, PositionCourseDto>()
         .ReverseMap();





    }
}
