/*
 * Holds a candidate name in English and Arabic together with a password string.
 */
using SharedKernel.Global.Dto;

namespace Models.Recruitment
{
    public class ResetPasswordFieldsDto
    {
        public string CandidateName { get; set; }
        public string CandidateNameAr { get; set; }
        public string Password { get; set; }
    }
}
