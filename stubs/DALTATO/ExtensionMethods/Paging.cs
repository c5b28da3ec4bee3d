// Stand-in for the maker's framework (DALTATO): paging of queries. PageNumber counts from 1; a missing request or a
// PageSize of 0 or less gives every row on one page.
namespace DALTATO.ExtensionMethods.Paging
{
    public class PagingRequest
    {
        public int PageNumber { get; set; } = 1;
        public int PageSize { get; set; }
    }

    public class PagingResult<T>
    {
        public List<T> Items { get; set; } = new List<T>();
        public int TotalCount { get; set; }
    }

    public static class PagingExtensions
    {
        public static PagingResult<T> ToPagingResult<T>(this IQueryable<T> query, PagingRequest pagingRequest)
        {
            var result = new PagingResult<T> { TotalCount = query.Count() };
            if (pagingRequest == null || pagingRequest.PageSize <= 0)
                result.Items = query.ToList();
            else
                result.Items = query.Skip((Math.Max(pagingRequest.PageNumber, 1) - 1) * pagingRequest.PageSize).Take(pagingRequest.PageSize).ToList();
            return result;
        }
    }
}
