/*
 * Models a course outline entry that can form a tree. Each node has a Guid code, names, its course
 * code, an optional parent code and parent object, and a list of child nodes. The validator checks
 * only the node's own two names.
 */
using Models.Training.Resource;
using SharedKernel.Global.Dto;

using SharedKernel.Training;
using System.ComponentModel.DataAnnotations;
using FluentValidation;
using System.ComponentModel.Design;

namespace Models.Training
{
    public class CourseOutLineDto
    {
        public Guid? CourseOutLineCode { get; set; }

        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int CourseCode { get; set; }
        /// <summary>
        /// Nullable, so a node may have no parent. The parent code and the ParentCourseOutLine
        /// object are separate values, and nothing in this file keeps them in step.
        /// </summary>
        public Guid? ParentCode { get; set; }
        public CourseListDto? Course { get; set; }
        public CourseOutLineDto? ParentCourseOutLine { get; set; }
        public CreateModifyDto? Audit { get; set; }
        /// <summary>
        /// CourseOutLineValidator does not walk child nodes, so each child must be validated on its
        /// own.
        /// </summary>
        public List<CourseOutLineDto>? CourseOutLines { get; set; }
    }
    public class CourseOutLineValidator : AbstractValidator<CourseOutLineDto>
    {

        public CourseOutLineValidator()
        {


            RuleFor(x => x.Name)
            .NotNull()
            .NotEmpty().WithMessage(TrainingCommonRes.NameRequired)
            .Length(1, PropertiesLengthFields.NameMaxLength).WithMessage(TrainingCommonRes.NameExceededMaxLength);
            RuleFor(x => x.Arabic_Name)
             .NotNull()
             .NotEmpty().WithMessage(TrainingCommonRes.Arabic_NameRequired)
             .Length(1, PropertiesLengthFields.Arabic_NameMaxLength).WithMessage(TrainingCommonRes.Arabic_NameExceededMaxLength);


        }


    }


}
