using AutoMapper;
using MelmeRen.Repositories;

namespace MelmeRen.Mvc.Controllers
{
    /// <summary>
    /// This command will create a new record or delete an existing record
    /// </summary>
    public class CreateDeleteCommand<TCreateInputModel, TEntity> : Command
        where TCreateInputModel : class
        where TEntity : class
    {
        private bool disposed;

        public CreateDeleteCommand(IRepository<TEntity> repository)
        {
            Repository = repository;
        }

        /// <summary>
        /// Gets or sets the repository.
        /// </summary>
        /// <value>The repository.</value>
        protected IRepository<TEntity> Repository { get; set; }

        public virtual void SaveChanges(TCreateInputModel createInputModel)
        {
            // Every call maps the input to a new entity and commits it at once.
            Repository.Add(Mapper.Map<TEntity>(createInputModel));
            Repository.SaveChanges();
        }

        public virtual void Delete(int id)
        {
            // Find may return nothing for an unknown id; that result goes straight to Delete
            // without being checked.
            var entity = Repository.Find(id);

            Repository.Delete(entity);
            Repository.SaveChanges();
        }
        
        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposal runs once and releases the owned repository before the base class is
            // called.
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                if (Repository != null)
                {
                    Repository.Dispose();
                    Repository = null;
                }
            }

            disposed = true;

            base.Dispose(disposing);
        }
    }
}
