/*
 * Extends the navigation audit stamp with Hijri creation and modification dates kept as strings.
 */
#nullable disable

namespace SharedKernel.Global.Entities
{
    public class CreateModifyNavigationHijri : CreateModifyNavigation
    {
        public string CreationDateHijri { get; set; }
        public string ModificationDateHijri { get; set; }
    }
}
