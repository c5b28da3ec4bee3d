/*
 * Describes a subtitle or translation file for one orientation file in one language, with a
 * selection flag and optional language name.
 */
using SharedKernel.Global.Dto;

namespace Models.AdditionalHR.Orientations;

public class OrientationsFilesSubtitleDto
{
    public int? FileTranslationCode { get; set; }
    public int OrientationFileCode { get; set; }
    public required string FileName { get; set; }
    public int LanguageId { get; set; }
    public bool IsSelected { get; set; }
    public string? LanguageName { get; set; }
}
