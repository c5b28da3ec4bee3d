/*
 * Shapes employee competency data for display. It has a flat grid row per employee and
 * appraisal-setting detail, and a nested tree: employee, then evaluation types, then competence
 * types, then individual competences. Each level of the tree is a List, so consumers walk it from
 * CompetencySettingShowEmployeeMasterDto down to ShowEmployeeCompetenceDto.
 */
using SharedKernel.Global.Dto;
using System.Collections.Generic;

namespace Models.PMS.PerformanceSystem
{
    public class CompetencySettingShowEmployeeGridDto
    {

        public int EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public string PositionName { get; set; }
        public string DepartmentName { get; set; }
        public int AppraisalSettingDetailCode { get; set; }

    }

    /// <summary>
    /// Repeats the employee columns of the grid row but leaves out AppraisalSettingDetailCode, and
    /// adds the nested evaluation-type list.
    /// </summary>
    public class CompetencySettingShowEmployeeMasterDto 
    {
        public int EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public string PositionName { get; set; }
        public string DepartmentName { get; set; }
        public List<CompetencySettingShowEmployeeDto> CompetencySettingEvaluationTypes { get; set; }
    }
    public class CompetencySettingShowEmployeeDto
    {
        public string EvaluationTypeName { get; set; }
        public List<ShowEmployeeCompetenceTypeDto> ShowEmployeeCompetenceTypeList { get; set; }

    }
    /// <summary>
    /// Links one competence type to its CompetencySettingCode, and holds the competences listed
    /// under it.
    /// </summary>
    public class ShowEmployeeCompetenceTypeDto
    {
        public int CompetencySettingCode { get; set; }
        public string CompetenceTypeName { get; set; }
        public List<ShowEmployeeCompetenceDto> ShowEmployeeCompetenceList { get; set; }

    }
    public class ShowEmployeeCompetenceDto
    {
        public int CompetencyTypeSettingCode { get; set; }
        public string CompetenceName { get; set; }
    }
}
