/*
 * Groups one measure setting, in grid form, with the list of employee assignations made against
 * it.
 */
using SharedKernel.Global.Dto;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.PMS
{
    public class MeasureSettingAssignationEmployeesDto
    {
        public MeasureSettingGridDto MeasureSetting { get; set; }
        public List<MeasureSettingAssignationDto> MeasureSettingAssignations { get; set; }
    }
}
