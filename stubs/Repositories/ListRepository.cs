// Stand-in for a database-backed repository of the maker's repository library: keeps the rows
// in a list that its creator hands in. Add, Update and Delete are staged and applied by
// SaveChanges; rows are matched by the property marked [Key].
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;

namespace MelmeRen.Repositories
{
    public class ListRepository<TEntity> : IRepository<TEntity>
        where TEntity : class
    {
        private static readonly PropertyInfo KeyProperty = typeof(TEntity).GetProperties()
            .FirstOrDefault(p => p.IsDefined(typeof(KeyAttribute), true));

        private readonly List<TEntity> rows;
        private readonly List<Action> staged = new List<Action>();

        public ListRepository(List<TEntity> rows)
        {
            this.rows = rows;
        }

        /// <summary>
        /// How many times Dispose was called.
        /// </summary>
        public int DisposeCount { get; private set; }

        public IQueryable<TEntity> All()
        {
            return rows.AsQueryable();
        }

        public TEntity Find(int? id)
        {
            return id == null ? null : rows.FirstOrDefault(row => Equals(Key(row), id.Value));
        }

        public void Add(TEntity entity)
        {
            staged.Add(() => rows.Add(entity));
        }

        public void Update(TEntity entity)
        {
            staged.Add(() =>
            {
                var index = rows.FindIndex(row => Equals(Key(row), Key(entity)));
                if (index >= 0)
                    rows[index] = entity;
            });
        }

        public void Delete(TEntity entity)
        {
            staged.Add(() => rows.Remove(entity));
        }

        public void SaveChanges()
        {
            staged.ForEach(change => change());
            staged.Clear();
        }

        public void Dispose()
        {
            DisposeCount++;
        }

        private static object Key(TEntity entity)
        {
            return KeyProperty.GetValue(entity);
        }
    }
}
