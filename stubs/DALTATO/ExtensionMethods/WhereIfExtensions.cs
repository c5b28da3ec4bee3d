// Stand-in for the maker's framework (DALTATO): a filter applied only when its condition holds.
using System.Linq.Expressions;

namespace DALTATO.ExtensionMethods
{
    public static class WhereIfExtensions
    {
        public static IQueryable<T> WhereIf<T>(this IQueryable<T> query, bool condition, Expression<Func<T, bool>> predicate) =>
            condition ? query.Where(predicate) : query;

        public static IEnumerable<T> WhereIf<T>(this IEnumerable<T> source, bool condition, Func<T, bool> predicate) =>
            condition ? source.Where(predicate) : source;
    }
}
