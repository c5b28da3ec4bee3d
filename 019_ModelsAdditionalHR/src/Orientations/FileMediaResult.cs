/*
 * Holds a file's name, its content type and its content as a Base64 string.
 */
namespace Models.AdditionalHR.Orientations
{
    public class FileMediaResult
    {
        public string FileName { get; set; }
        public string ContentType { get; set; }
        public string Base64 { get; set; }
    }
}
