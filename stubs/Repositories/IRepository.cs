// Stand-in for the repository interface of the maker's repository library, which no registry
// serves: only the members that MelmeRen.Mvc calls.
using System;
using System.Linq;

namespace MelmeRen.Repositories
{
    public interface IRepository<TEntity> : IDisposable
        where TEntity : class
    {
        IQueryable<TEntity> All();

        TEntity Find(int? id);

        void Add(TEntity entity);

        void Update(TEntity entity);

        void Delete(TEntity entity);

        void SaveChanges();
    }
}
