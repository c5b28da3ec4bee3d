/*
 * One dashboard data point: a loosely typed field code, numeric count and value, plus a display
 * color and category labels.
 */
namespace Models.Recruitment
{
    public class RecDashboardDto
    {
        public object FieldCode { get; set; }
        public double count { get; set; }
        public double value { get; set; }

        public string color { get; set; }
        public string category { get; set; }
        public string categoryCode { get; set; }
        

    }
}
