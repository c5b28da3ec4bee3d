/*
 * Wraps a list of section codes held as strings.
 */
using System.Collections.Generic;

namespace Models.PMS.PerformanceSystem
{
    public class UserSectionList
    {
        public List<string> UserSections { get; set; }
    }
}
