/*
 * Renders a string as a Razor template with the given model; the template text also serves as its
 * name.
 */
using RazorEngine;
using RazorEngine.Templating;

namespace SharedKernel.Global.Helper
{
    public static class ExtentionMethods
    {
        public static string RazorParse(this string body, object model)
        {
            return Engine.Razor.RunCompile(body, body, null, model);
        }
    }
}
