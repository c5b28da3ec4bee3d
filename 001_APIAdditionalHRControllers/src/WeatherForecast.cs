/*
 * Holds one forecast entry. TemperatureF truncates Celsius divided by 0.5556, plus 32; for
 * example, 20 gives 67.
 */
namespace API.AdditionalHR.Controllers
{
    public class WeatherForecast
    {
        public DateTime Date { get; set; }

        public int TemperatureC { get; set; }

        public int TemperatureF => 32 + (int)(TemperatureC / 0.5556);

        public required string Summary { get; set; }
    }
}
