/*
 * Describes a file attached to a job-applying stage, which can carry raw bytes, a Base64 string or
 * a path URL.
 */
namespace Models.Recruitment
{
    public class JobApplyingStageFilesDto
    {
        public int? JobApplyingStageFileCode { get; set; }
        public int JobApplyingStageCode { get; set; }
        public string FileName { get; set; }
        public byte[] Content { get; set; }
        public string FileBase64 { get; set; }
        public string PathUrl { get; set; }
    }
}
