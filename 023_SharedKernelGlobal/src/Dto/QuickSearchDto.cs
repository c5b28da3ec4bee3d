/*
 * Search request holding a quick-search flag and its text, an int Status and a PagingRequest.
 */
using DALTATO.ExtensionMethods.Paging;
namespace SharedKernel.Global.Dto
{
    public class QuickSearchDto
    {
        public bool IsQuickSearch { get; set; }
        public string SrchQuickSearch { get; set; }
        public int Status { get; set; }

        public PagingRequest PagingRequest { get; set; }
    }
}
