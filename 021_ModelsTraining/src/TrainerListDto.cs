/*
 * Minimal trainer view holding a code plus English and Arabic names.
 */
using SharedKernel.Global.Dto;

namespace Models.Training
{
    public class TrainerListDto
    {
        public int? TrainerCode { get; set; }
        public string Name { get; set; }
        public string? Arabic_Name { get; set; }
    }
}
