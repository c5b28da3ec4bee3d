/*
 * Links an orientation file to a subtitle file name for one language, identified by LanguageId.
 */
namespace DAL.AdditionalHR.Entities.Orientations;

public class OrientationsFilesSubtitle
{
    public int FileTranslationCode { get; set; }

    public int OrientationFileCode { get; set; }

    public required string FileName { get; set; }

    public int LanguageId { get; set; }

    public virtual OrientationFile OrientationFileCodeNavigation { get; set; }
}
