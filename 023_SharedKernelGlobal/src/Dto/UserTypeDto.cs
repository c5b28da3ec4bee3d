/*
 * Describes a user type; HaveEmployee is a nullable bool, so it may be true, false or unset.
 */
namespace SharedKernel.Global.Dto {
    public class UserTypeDto {
        public UserTypeDto() {
        }

        public int UserTypeCode { get; set; }
        public string Name { get; set; }
        public string ArabicName { get; set; }
        public bool? HaveEmployee { get; set; }
        public int? OrganizationCategoryCode { get; set; }
    }
}
