/*
 * Repeats the read members of IGenericReadRepository rather than inheriting them, and adds writes:
 * single and bulk add and remove, and edit keyed by an int or string id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace DAL.Recruitment.IRepositories
{
    public interface IGenericRepository<T> where T : class
    {
        T GetById(int id);
        T GetById(string id);
        IEnumerable<T> GetAll();
        IQueryable<T> GetAllQueryable();
        /// <summary>
        /// Find takes an expression tree, so a LINQ provider can translate the predicate.
        /// </summary>
        IEnumerable<T> Find(Expression<Func<T, bool>> expression);

        void Add(T entity);
        void Edit(int id, T entity);
        void Edit(string id, T entity);
        void AddRange(IEnumerable<T> entities);
        void Remove(T entity);
        void RemoveRange(IEnumerable<T> entities);



    }
}
