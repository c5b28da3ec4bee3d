/*
 * Carries academic year data in three shapes: a full DTO with audit info and an active flag, and
 * two lighter list and grid shapes that hold only the code, both names and the flag.
 * AcademicYearValidator checks the full DTO's two names with FluentValidation; the list and grid
 * shapes have no validator here.
 */
using Models.Training.Resource;
using SharedKernel.Global.Dto;

using SharedKernel.Training;
using System.ComponentModel.DataAnnotations;
using FluentValidation;

namespace Models.Training
{
    public class AcademicYearDto
    {
        /// <summary>
        /// Nullable, so a DTO can exist with no code yet; the validator does not look at it.
        /// </summary>
        public int? AcademicYearCode { get; set; }

        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
        public CreateModifyDto? Audit { get; set; }
        /// <summary>
        /// Non-nullable, so a request that omits it binds as false.
        /// </summary>
        public bool IsActive { get; set; }
    }
    public class AcademicYearListDto
    {
        public int? AcademicYearCode { get; set; }

        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public bool IsActive { get; set; } = false;
    }
    public class AcademicYearGridDto
    {
        public int? AcademicYearCode { get; set; }

        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public bool IsActive { get; set; } = false;
    }
    public class AcademicYearValidator : AbstractValidator<AcademicYearDto>
    {

        public AcademicYearValidator()
        {


            // All checks in the chain run by default. A null Name fails NotNull with the library's
            // default message and also fails NotEmpty with NameRequired. Once NotEmpty passes, the
            // lower bound 0 of Length can never fail.
            RuleFor(x => x.Name)
            .NotNull()
            .NotEmpty().WithMessage(TrainingCommonRes.NameRequired)
            .Length(0, PropertiesLengthFields.NameMaxLength).WithMessage(string.Format((TrainingCommonRes.NameExceededMaxLength), (PropertiesLengthFields.TitleMaxLength)));
            RuleFor(x => x.Arabic_Name)
             .NotNull()
             .NotEmpty().WithMessage(TrainingCommonRes.Arabic_NameRequired)
             .Length(0, PropertiesLengthFields.Arabic_NameMaxLength).WithMessage(string.Format((TrainingCommonRes.Arabic_NameExceededMaxLength), (PropertiesLengthFields.TitleMaxLength)));


        }


    }


}
