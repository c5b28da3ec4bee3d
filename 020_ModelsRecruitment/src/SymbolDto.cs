/*
 * Holds a symbol's code, name and icon, all as strings.
 */
namespace Models.Recruitment
{
    public class SymbolDto
    {
        public string SymbolCode { get; set; }
        public string SymbolName { get; set; }
        public string SymbolIcon { get; set; }
    }
}
