// Stand-in for the maker's framework (DALTATO): the integration manager the Startups register and the
// controllers hand to their base; no caller asks anything of it.
namespace DALTATO.Integration
{
    public interface IIntegrationManagerForCore
    {
    }

    public class IntegrationManagerForCore : IIntegrationManagerForCore
    {
    }
}
