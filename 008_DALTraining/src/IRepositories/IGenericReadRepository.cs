/*
 * Read-only access to any class entity: by integer id, everything, or filtered by a predicate
 * expression.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace DAL.Training.IRepositories
{
    public interface IGenericReadRepository<T> where T : class
    {
        T GetById(int id);
        IEnumerable<T> GetAll();

        /// <summary>
        /// The filter is an expression tree, not a delegate, so the query provider can inspect it.
        /// </summary>
        IEnumerable<T> Find(Expression<Func<T, bool>> expression);

    }
}
