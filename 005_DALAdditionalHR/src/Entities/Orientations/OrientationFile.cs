/*
 * Holds one file attached to an orientation, with optional English and Arabic descriptions and a
 * set of subtitle files.
 */
using System.Collections.Generic;

namespace DAL.AdditionalHR.Entities.Orientations;

public class OrientationFile
{
    public int OrientationFileCode { get; set; }

    public int OrientationCode { get; set; }

    public required string FileName { get; set; }

    public string? FileDescriptionEn { get; set; }

    public string? FileDescriptionAr { get; set; }

    /// <summary>
    /// Creates the subtitle set here, so a new file can take subtitles without a null check.
    /// </summary>
    public OrientationFile()
    {
        OrientationsFilesSubtitles = new HashSet<OrientationsFilesSubtitle>();
    }

    public virtual Orientation OrientationCodeNavigation { get; set; }

    public virtual ICollection<OrientationsFilesSubtitle> OrientationsFilesSubtitles { get; set; }

}
