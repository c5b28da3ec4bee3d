/*
 * Pairs a security user's integer code with a user name.
 */
namespace Models.PMS
{
    public class SecurityUserCustomDto
    {
        public int SecurityUserCode { get; set; }
        public string UserName { get; set; }
    }
}
