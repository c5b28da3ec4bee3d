/*
 * Base media fields: title, file name, link, description, raw content bytes, client code and
 * branch id, inherited by both course plan media records.
 */
namespace Models.Training.ValueObjects
{
    public class MediaObjectDto
    {
        public string Title { get; set; }
        public string FileName { get; set; }
        public string Link { get; set; }
        public string Description { get; set; }
        public byte[] Content { get; set; }
        public int ClientCode { get; set; }
        public int BranchId { get; set; }
    }
}
