/*
 * Three data holders for appraisal levels. AppraisallevelDto carries a level's two names, symbol
 * and color, its minimum and maximum value percentages, an employee percentage limit, optional
 * salary-related percentages and its curve links, and it inherits the create/modify fields of
 * CreateModifyDto. AppraisallevelEmployeeDto repeats the level's display and range fields. It also
 * holds a list of EmployeeCurveDto value/text pairs and derives a count from that list. The only
 * computed member in the file is that count.
 */
using SharedKernel.Global.Dto;
using System.Collections.Generic;
using System.Linq;

namespace Models.PMS.Appraisal
{
    public class AppraisallevelDto : CreateModifyDto
    {
        public int? AppraisallevelCode { get; set; }

        public string Arabic_Name { get; set; }

        public string Name { get; set; }

        public string Symbol { get; set; }

        public string Color { get; set; }

        public double MinValuePercentage { get; set; }

        public double MaxValuePercentage { get; set; }

        public double MaxEmployeePercentage { get; set; }

        public double? IncentivePercentageForSalary { get; set; }

        public double? AnnualBonusPercentage { get; set; }

        /// <summary>
        /// CurvedlevelDto points back to AppraisallevelDto through its Appraisallevel property, so
        /// an object graph built from these types can contain reference cycles.
        /// </summary>
        public ICollection<CurvedlevelDto> Curvedlevels { get; set; }

        /// <summary>
        /// Held separately from the nullable AppraisallevelCode; the two are independent
        /// properties, and nothing here keeps them in sync.
        /// </summary>
        public int AppraisallevelId { get; set; }

        public bool CanUpdate { get; set; }


        public bool HandleDifferenceRound { get; set; }

    }

    public class AppraisallevelEmployeeDto
    {
        public int? AppraisallevelCode { get; set; }

        public string Arabic_Name { get; set; }

        public string Name { get; set; }

        public string Symbol { get; set; }

        public string Color { get; set; }

        public double MinValuePercentage { get; set; }

        public double MaxValuePercentage { get; set; }

        public double MaxEmployeePercentage { get; set; }

        /// <summary>
        /// A plain settable count, unrelated to the computed EmployeeCount below.
        /// </summary>
        public int MaxEmployeeCount { get; set; }

        /// <summary>
        /// Computed on every read: a null Employee list gives 0, otherwise the list's element
        /// count, so three entries give 3. The result is typed int? but this getter never yields
        /// null.
        /// </summary>
        public int? EmployeeCount => Employee == null ? 0 : Employee.Count();

        /// <summary>
        /// Left null unless a caller assigns it; EmployeeCount treats null as zero.
        /// </summary>
        public List<EmployeeCurveDto> Employee { get; set; }



        public bool HandleDifferenceRound { get; set; }


    }


    public class EmployeeCurveDto
    {
        public string Values { get; set; }

        public string Text { get; set; }
    }
}
