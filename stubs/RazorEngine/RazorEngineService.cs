/*
 * Fills in only @@ and @Model paths; RazorEngine compiles the full Razor template and caches it by
 * name.
 */
using System.Collections;
using System.Net;
using System.Text.RegularExpressions;

namespace RazorEngine.Templating
{
    public class RazorEngineService
    {
        private static readonly Regex Expression = new(@"@@|@\(\s*Model((?:\.\w+)+)\s*\)|@Model((?:\.\w+)+)");

        public string RunCompile(string templateSource, string name, Type modelType, object model)
        {
            return Expression.Replace(templateSource ?? string.Empty, match =>
            {
                if (match.Value == "@@")
                    return "@";
                var path = match.Groups[1].Success ? match.Groups[1].Value : match.Groups[2].Value;
                object value = model;
                foreach (var member in path.Split('.', StringSplitOptions.RemoveEmptyEntries))
                {
                    if (value == null)
                        break;
                    value = value is IDictionary dictionary
                        ? dictionary[member]
                        : (value.GetType().GetProperty(member) ?? throw new InvalidOperationException(
                            $"Template {name}: '{value.GetType().Name}' has no member '{member}'.")).GetValue(value);
                }
                return WebUtility.HtmlEncode(Convert.ToString(value));
            });
        }
    }
}
