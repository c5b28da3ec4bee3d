/*
 * A generic EF Core repository over the recruitment context. Queries return untracked results,
 * while GetById uses Find and so returns tracked entities, which Edit overwrites in place. Add and
 * Remove only stage changes until the context is saved.
 */
using System.Linq.Expressions;
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.IRepositories;
using Microsoft.EntityFrameworkCore;

namespace DAL.Recruitment.Repositories;

public class GenericRepository<T>(RecruitmentContext context) : IGenericRepository<T> where T : class
{
    public T GetById(int id) => FindByKey(id);

    public T GetById(string id) => FindByKey(id);

    public IEnumerable<T> GetAll() => context.Set<T>().AsNoTracking().ToList();

    public IQueryable<T> GetAllQueryable() => context.Set<T>().AsNoTracking();

    public IEnumerable<T> Find(Expression<Func<T, bool>> expression) => context.Set<T>().AsNoTracking().Where(expression).ToList();

    public void Add(T entity) => context.Set<T>().Add(entity);

    public void Edit(int id, T entity) => context.Entry(GetById(id)).CurrentValues.SetValues(entity);

    public void Edit(string id, T entity) => context.Entry(GetById(id)).CurrentValues.SetValues(entity);

    public void AddRange(IEnumerable<T> entities) => context.Set<T>().AddRange(entities);

    public void Remove(T entity) => context.Set<T>().Remove(entity);

    public void RemoveRange(IEnumerable<T> entities) => context.Set<T>().RemoveRange(entities);

    /// <summary>
    /// Only the type of the first primary-key property is used, after unwrapping Nullable. An int 5
    /// against a long key becomes 5L, and the string "12" against an int key becomes 12. A
    /// non-numeric string makes Convert.ChangeType throw.
    /// </summary>
    private T FindByKey(object id)
    {
        var keyType = context.Model.FindEntityType(typeof(T)).FindPrimaryKey().Properties[0].ClrType;
        return context.Set<T>().Find(Convert.ChangeType(id, Nullable.GetUnderlyingType(keyType) ?? keyType));
    }
}
