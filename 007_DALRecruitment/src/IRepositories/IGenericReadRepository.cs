/*
 * Read-only repository contract for any class type: lookup by int or string key, a full listing, a
 * composable queryable, and predicate search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace DAL.Recruitment.IRepositories
{
    public interface IGenericReadRepository<T> where T : class
    {
        T GetById(int id);

        T GetById(string id);

        IEnumerable<T> GetAll();

        IQueryable<T> GetAllQueryable();

        IEnumerable<T> Find(Expression<Func<T, bool>> expression);
    }
}
