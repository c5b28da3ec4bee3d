/*
 * Grid view of a trainer: code, names and optional security user, without audit data.
 */
using SharedKernel.Global.Dto;

namespace Models.Training
{
    public class TrainerGridDto
    {
        public int? TrainerCode { get; set; }
        public string Name { get; set; }
        public string? Arabic_Name { get; set; }
        public int? SecurityUserCode { get; set; }


        
        public SecurityUserDto? SecurityUser { get; set; }
    }
}
