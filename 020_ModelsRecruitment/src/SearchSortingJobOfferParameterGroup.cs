/*
 * Pairs a job offer parameter group code with a paging request.
 */
using DALTATO.ExtensionMethods.Paging;

namespace Models.Recruitment
{
    public class SearchSortingJobOfferParameterGroup
    {
        public int jobOfferParameterGroupCode { get; set; }
        public PagingRequest PagingRequest { get; set; }
    }
}
