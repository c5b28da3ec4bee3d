/*
 * Returns five made-up forecasts on GET /WeatherForecast, one for each of the next five days after
 * today.
 */
using Microsoft.AspNetCore.Mvc;

namespace API.AdditionalHR.Controllers
{
    [ApiController]
    [Route("[controller]")]
    public class WeatherForecastController : ControllerBase
    {
        private static readonly string[] Summaries = new[]
        {
            "Workflow_Freezing", "Workflow_Bracing", "Workflow_Chilly", "Workflow_Cool", "Workflow_Mild", "Workflow_Warm", "Workflow_Balmy", "Workflow_Hot", "Workflow_Sweltering", "Workflow_Scorching"
        };

        private readonly ILogger<WeatherForecastController> _logger;

        public WeatherForecastController(ILogger<WeatherForecastController> logger)
        {
            _logger = logger;
        }

        [HttpGet]
        public IEnumerable<WeatherForecast> Get()
        {
            // Random.Shared.Next(-20, 55) gives -20 to 54, because the upper bound is exclusive,
            // and Next(Summaries.Length) picks an index from 0 to 9.
            return Enumerable.Range(1, 5).Select(index => new WeatherForecast
            {
                Date = DateTime.Now.AddDays(index),
                TemperatureC = Random.Shared.Next(-20, 55),
                Summary = Summaries[Random.Shared.Next(Summaries.Length)]
            })
            .ToArray();
        }
    }
}
