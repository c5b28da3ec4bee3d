/*
 * Holds one budget row keyed by SerialAuto and scoped by PYear, Period, SectionCode and
 * PositionCode. Budget and actual figures are stored as integers and again as local and foreigner
 * doubles. Every column except SerialAuto is nullable.
 */
namespace DAL.PMS.Entities
{
    public class Budget 
    {
        public int SerialAuto { get; set; }

        public int? PYear { get; set; }

        public byte? Period { get; set; }

        public string? SectionCode { get; set; }

        public string? PositionCode { get; set; }

        public int? Budget1 { get; set; }

        public string? Acc { get; set; }

        public string? Center { get; set; }

        public string? ACCHours { get; set; }

        public int? Actual { get; set; }

        public int? Cagual_Actual { get; set; }

        public double? BudgetLocal { get; set; }

        public double? BudgetForeigner { get; set; }

        public double? ActualLocal { get; set; }

        public double? ActualForeigner { get; set; }
    }
}
