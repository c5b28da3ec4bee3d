using System.Net;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Backend.Tests;

public class StandTests : IClassFixture<AdditionalHRApi>, IClassFixture<PMSApi>
{
    private readonly AdditionalHRApi _additionalHR;
    private readonly PMSApi _pms;

    public StandTests(AdditionalHRApi additionalHR, PMSApi pms) => (_additionalHR, _pms) = (additionalHR, pms);

    [Fact]
    public async Task EachProgramResolvesEveryControllerAndListsItInSwagger()
    {
        await EachControllerResolvesAndIsListed(_additionalHR, typeof(API.AdditionalHR.Startup));
        await EachControllerResolvesAndIsListed(_pms, typeof(API.PMS.Startup));
    }

    private static async Task EachControllerResolvesAndIsListed<T>(Api<T> api, Type startup) where T : class
    {
        var controllers = startup.Assembly.GetTypes().Where(t => typeof(ControllerBase).IsAssignableFrom(t) && !t.IsAbstract).ToList();
        Assert.NotEmpty(controllers);
        var tags = (await api.Get("swagger/v1/swagger.json"))["paths"].Children().SelectMany(p => p.First.Children())
            .SelectMany(operation => operation.First["tags"].Select(tag => (string)tag)).ToHashSet();

        await api.Get("api/none", HttpStatusCode.NotFound); // any request first creates the tables that some services read when built
        using var scope = api.Services.CreateScope();
        foreach (var controller in controllers)
        {
            Assert.NotNull(ActivatorUtilities.CreateInstance(scope.ServiceProvider, controller));
            Assert.Contains(controller.Name.EndsWith("Controller") ? controller.Name[..^"Controller".Length] : controller.Name, tags);
        }
    }
}
