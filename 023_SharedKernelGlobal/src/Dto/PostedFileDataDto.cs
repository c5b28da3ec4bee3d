/*
 * Pairs uploaded file bytes and an extension with a CreationDto audit and a list of
 * PostedFileProblem entries.
 */
using System.Collections.Generic;

namespace SharedKernel.Global.Dto
{
    public class PostedFileDataDto
    {
        public byte[] FileContent { get; set; }
        public string FileExtension { get; set; }

        public CreationDto Audit { get; set; }
        public List<PostedFileProblem> Problems { get; set; }

        /// <summary>
        /// Problems starts empty so callers can Add at once; Audit stays null until it is set.
        /// </summary>
        public PostedFileDataDto()
        {
            this.Problems = new List<PostedFileProblem>();
        }
    }
}
