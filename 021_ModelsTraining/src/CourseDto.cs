/*
 * Models a course in three shapes. CourseDto holds cover photo bytes, audit info, nested year and
 * category DTOs, and child outline and media lists. CourseGridDto drops the photo bytes, audit and
 * children and nests the lighter list shapes, and CourseListDto holds only the code and names.
 * CourseValidator checks the full DTO: both names are required, a category code must be set, and
 * four free-text fields are capped at the same length constant.
 */
using Models.Training.Resource;
using SharedKernel.Global.Dto;

using SharedKernel.Training;
using System.ComponentModel.DataAnnotations;
using FluentValidation;

namespace Models.Training
{
    public class CourseDto
    {
        public int? CourseCode { get; set; }

        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        /// <summary>
        /// Defaults to 0, which the validator rejects, so a DTO built without setting a category
        /// fails with CourseCategoryRequired.
        /// </summary>
        public int CourseCategoryCode { get; set; } = 0;
        public string? CourseInfo { get; set; }
        public string? CourseDescription { get; set; }
        public int CourseLevel { get; set; }
        public string? CourseRequirments { get; set; }
        public string? CourseContents { get; set; }
        public string? CoverPhotoFileName { get; set; }
        /// <summary>
        /// Raw image bytes travel only with the full DTO; the grid shape keeps the file name and
        /// URL but not the content.
        /// </summary>
        public byte[]? CoverPhotoContent { get; set; }

        public string? CoverPhotoFileURL { get; set; }
        public int ClientCode { get; set; }
        public int BranchId { get; set; }
        public string? BranchName { get; set; }
        /// <summary>
        /// Nullable and not validated, so a course may carry no academic year code.
        /// </summary>
        public int? AcademicYearCode { get; set; }
        public CreateModifyDto? Audit { get; set; }

        public AcademicYearDto? AcademicYear { get; set; }

        public CourseCategoryDto? CourseCategory { get; set; }

        /// <summary>
        /// CourseValidator does not descend into these lists, so outlines and media are checked
        /// only when their own validators are run on them.
        /// </summary>
        public List<CourseOutLineDto>? CourseOutLines { get; set; }
        public List<CourseMediaDto>? CourseMedias { get; set; }
    }
    public class CourseListDto
    {
        public int? CourseCode { get; set; }

        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
    public class CourseGridDto
    {
        public int? CourseCode { get; set; }

        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int CourseCategoryCode { get; set; } = 0;
        public string? CourseInfo { get; set; }
        public string? CourseDescription { get; set; }
        public int CourseLevel { get; set; }
        public string? CourseRequirments { get; set; }
        public string? CourseContents { get; set; }
        public string? CoverPhotoFileName { get; set; }

        public string? CoverPhotoFileURL { get; set; }
        public int ClientCode { get; set; }
        public int BranchId { get; set; }
        public string? BranchName { get; set; }
        public int? AcademicYearCode { get; set; }
        /// <summary>
        /// The grid nests the list shapes of category and year, which carry only codes, names and,
        /// for the year, the active flag.
        /// </summary>
        public CourseCategoryListDto? CourseCategory { get; set; }

        public AcademicYearListDto? AcademicYear { get; set; }

    }
    public class CourseValidator : AbstractValidator<CourseDto>
    {

        public CourseValidator()
        {


            // Here Length starts at 1 and the messages are plain resource strings with no
            // formatting; for a non-empty name, Length only adds the upper bound.
            RuleFor(x => x.Name)
            .NotNull()
            .NotEmpty().WithMessage(TrainingCommonRes.NameRequired)
            .Length(1, PropertiesLengthFields.NameMaxLength).WithMessage(TrainingCommonRes.NameExceededMaxLength);

            RuleFor(x => x.Arabic_Name)
             .NotNull()
             .NotEmpty().WithMessage(TrainingCommonRes.Arabic_NameRequired)
             .Length(1, PropertiesLengthFields.Arabic_NameMaxLength).WithMessage(TrainingCommonRes.Arabic_NameExceededMaxLength);

            // NotEqual(0) is the check that matters: code 0 fails with CourseCategoryRequired, and
            // any other value passes, negatives included.
            RuleFor(x => x.CourseCategoryCode)
          .NotNull()
          .NotEqual(0).WithMessage(TrainingCommonRes.CourseCategoryRequired);


            // With a lower bound of 0, Length only caps the size. The library skips Length on a
            // null value, so a null CourseInfo passes. The same holds for the three rules below.
            RuleFor(x => x.CourseInfo)
                 .Length(0, PropertiesLengthFields._500_).WithMessage(TrainingCommonRes.CourseInfoExceededMaxLength);


            RuleFor(x => x.CourseDescription)
 .Length(0, PropertiesLengthFields._500_).WithMessage(TrainingCommonRes.CourseDescriptionExceededMaxLength);


            RuleFor(x => x.CourseRequirments)
 .Length(0, PropertiesLengthFields._500_).WithMessage(TrainingCommonRes.CourseRequirmentsExceededMaxLength);


            RuleFor(x => x.CourseContents)
 .Length(0, PropertiesLengthFields._500_).WithMessage(TrainingCommonRes.CourseContentsExceededMaxLength);



        }


    }



}
