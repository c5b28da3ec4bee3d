/*
 * One element row in a department's appraisal setup. It carries the element code and name, an
 * optional target value, and flags plus a type code that a view can use for selection and
 * validation.
 */
namespace Models.PMS.Appraisal
{
    public class DepartmentAppraisalElementDetailDto
    {
        public int DepartmentAppraisalElementDetailCode { get; set; }

        public int DepartmentAppraisalElementCode { get; set; }

        public int AppraisalElementCode { get; set; }

        /// <summary>
        /// Nullable, so a row can exist without any target value set.
        /// </summary>
        public int? TargetValue { get; set; }

        public string AppraisalElementName { get; set; }

        public bool IsSelected { get; set; }

        public bool IsBasic { get; set; }

        public int ElementTypeCode { get; set; }

         public bool IsMandatoryValue { get; set; }
    }
}
