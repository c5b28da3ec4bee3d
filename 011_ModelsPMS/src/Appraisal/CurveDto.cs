/*
 * Describes a curve by code and two names, with a count of related departments and a collection of
 * CurvedlevelDto links. It inherits audit fields from CreateModifyDto.
 */
using SharedKernel.Global.Dto;
using System.Collections.Generic;

namespace Models.PMS.Appraisal
{
    public class CurveDto : CreateModifyDto
    {
        /// <summary>
        /// Nullable, so a curve not yet stored can be represented without a code.
        /// </summary>
        public int? CurveCode { get; set; }

        public string Arabic_Name { get; set; }

        public string Name { get; set; }

        public int EmployeeDepartmentCount { get; set; }

        public ICollection<CurvedlevelDto> Curvedlevels { get; set; }

    }
}
