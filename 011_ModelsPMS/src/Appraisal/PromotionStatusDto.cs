/*
 * Bilingual named lookup for a promotion status, with an optional code and the CreateModifyDto
 * base fields.
 */
using FluentValidation;
using SharedKernel.Global.Dto;

namespace Models.PMS.Appraisal
{
    public class PromotionStatusDto : CreateModifyDto
    {
        public int? PromotionStatusCode { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
    }
}
