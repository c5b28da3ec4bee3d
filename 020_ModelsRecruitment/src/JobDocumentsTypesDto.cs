/*
 * JobDocumentsTypesDto lists a document type with its names and a selection flag.
 * SaveJobDocumentType pairs one recruit job code with the array of chosen type ids.
 */
namespace Models.Recruitment
{
    public class JobDocumentsTypesDto
    {
        public int DocumentTypeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public bool IsSelected { get; set; }
    }


    public class SaveJobDocumentType
    {
        public int recruitJobCode { get; set; }
        public int[] selectedIds { get; set; }
    }
}
