/*
 * Describes a course media item as a MediaObjectDto with a course code, an optional course summary
 * and audit info. The validator requires a title and at least one of a link or a file name.
 */
using Models.Training.Resource;
using Models.Training.ValueObjects;
using SharedKernel.Global.Dto;

using SharedKernel.Training;
using System.ComponentModel.DataAnnotations;
using FluentValidation;

namespace Models.Training
{
    public class CourseMediaDto : MediaObjectDto
    {
        public int? CourseMediaCode { get; set; }

        public int CourseCode { get; set; }

        public CourseListDto? Course { get; set; }
        public CreateModifyDto? Audit { get; set; }
    }
    public class CourseMediaValidator : AbstractValidator<CourseMediaDto>
    {

        public CourseMediaValidator()
        {


            RuleFor(x => x.Title)
            .NotNull()
            .NotEmpty().WithMessage(TrainingCommonRes.TitleRequired)
            .Length(0, PropertiesLengthFields.TitleMaxLength).WithMessage(string.Format((TrainingCommonRes.TitleExceededMaxLength), (PropertiesLengthFields.TitleMaxLength)));
            // When applies to both NotNull and NotEmpty before it, so Link is checked only if
            // FileName is null or empty; WithMessage sets only NotEmpty's text. If both are blank,
            // each rule reports LinkOrFileNameRequired. With FileName "a.pdf" and no Link, only
            // FileName's rule runs, and it passes.
            RuleFor(x => x.Link)
         .NotNull()
         .NotEmpty()
         .When(x => string.IsNullOrEmpty(x.FileName)).WithMessage(TrainingCommonRes.LinkOrFileNameRequired);
            RuleFor(x => x.FileName)
            .NotNull()
            .NotEmpty()
            .When(x => string.IsNullOrEmpty(x.Link)).WithMessage(TrainingCommonRes.LinkOrFileNameRequired);


        }


    }



}
