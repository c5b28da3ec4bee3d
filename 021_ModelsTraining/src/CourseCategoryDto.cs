/*
 * Defines course category data as a full DTO with audit info and as list and grid shapes that hold
 * just the code and two names. A FluentValidation validator covers the full DTO only, and unlike
 * academic years there is no active flag.
 */
using Models.Training.Resource;
using SharedKernel.Global.Dto;

using SharedKernel.Training;
using System.ComponentModel.DataAnnotations;
using FluentValidation;

namespace Models.Training
{
    public class CourseCategoryDto
    {
        public int? CourseCategoryCode { get; set; }

        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
        public CreateModifyDto? Audit { get; set; }
    }
    public class CourseCategoryListDto
    {
        public int? CourseCategoryCode { get; set; }

        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
    public class CourseCategoryGridDto
    {
        public int? CourseCategoryCode { get; set; }

        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
    public class CourseCategoryValidator : AbstractValidator<CourseCategoryDto>
    {

        public CourseCategoryValidator()
        {


            // Each WithMessage sets the text only for the check just before it. NotNull keeps the
            // library's default message, while NotEmpty and Length use the resource strings. The
            // format string is built once, when the validator is constructed.
            RuleFor(x => x.Name)
            .NotNull()
            .NotEmpty().WithMessage(TrainingCommonRes.NameRequired)
            .Length(0, PropertiesLengthFields.NameMaxLength).WithMessage(string.Format((TrainingCommonRes.NameExceededMaxLength), (PropertiesLengthFields.TitleMaxLength)));
            // A whitespace-only Arabic_Name fails NotEmpty, because FluentValidation treats
            // whitespace strings as empty.
            RuleFor(x => x.Arabic_Name)
             .NotNull()
             .NotEmpty().WithMessage(TrainingCommonRes.Arabic_NameRequired)
             .Length(0, PropertiesLengthFields.Arabic_NameMaxLength).WithMessage(string.Format((TrainingCommonRes.Arabic_NameExceededMaxLength), (PropertiesLengthFields.TitleMaxLength)));


        }


    }


}
