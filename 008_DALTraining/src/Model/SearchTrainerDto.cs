/*
 * Trainer search filter that adds no fields beyond those of QuickSearchDto.
 */
#nullable disable warnings
using SharedKernel.Global.Dto;
using static System.Net.Mime.MediaTypeNames;


namespace DAL.Training.Model;

public class SearchTrainerDto : QuickSearchDto
{
}
