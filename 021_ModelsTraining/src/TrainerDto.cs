/*
 * Trainer with an English name, an optional Arabic name, an optional security user link by code
 * and by view, and audit data.
 */
using SharedKernel.Global.Dto;

namespace Models.Training
{
    public class TrainerDto{
        public int? TrainerCode { get; set; }
        public string Name { get; set; }
        public string? Arabic_Name { get; set; }
        public int? SecurityUserCode { get; set; }



        public SecurityUserDto? SecurityUser { get; set; }
        public CreateModifyDto Audit { get; set; }
    }
}
