/*
 * Describes a user type with names, an optional HaveEmployee flag, an organization category and a
 * required IsVisible flag.
 */
namespace DAL.PMS.Entities
{
    public class UserType
    {
        public int UserTypeCode { get; set; } 

        public string Name { get; set; } 

        public string? Arabic_Name { get; set; }

        public bool? HaveEmployee { get; set; }

        public int? OrganizationCategoryCode { get; set; }

        public bool IsVisible { get; set; }
    }
}
