/*
 * A short-coded lookup entry with Arabic and default names and no behavior.
 */
namespace Models.PMS.Appraisal
{
    public class CalculationMethodDto
    {
        public short CalculationMethodCode { get; set; }

        public string Arabic_Name { get; set; }

        public string Name { get; set; }

    }
}
