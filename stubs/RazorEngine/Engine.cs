// Stand-in for the RazorEngine package (not served for net10): renders the template subset the e-mail
// templates use, @Model.Prop and @Model.Prop.Sub (also as @(Model.Prop)), HTML-encoded as Razor does, and @@.
using RazorEngine.Templating;

namespace RazorEngine
{
    public static class Engine
    {
        public static RazorEngineService Razor { get; } = new RazorEngineService();
    }
}
