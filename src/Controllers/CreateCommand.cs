using AutoMapper;
using MelmeRen.Repositories;

namespace MelmeRen.Mvc.Controllers
{
    /// <summary>
    /// This command adds one mapped entity per call and owns its repository, which it disposes
    /// together with itself.
    /// </summary>
    public class CreateCommand<TCreateInputModel, TEntity> : Command
        where TCreateInputModel : class
        where TEntity : class
    {
        private bool disposed;

        public CreateCommand(IRepository<TEntity> repository)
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
            // Each call saves immediately, so every added record is committed in its own
            // SaveChanges.
            Repository.Add(Mapper.Map<TEntity>(createInputModel));
            Repository.SaveChanges();
        }
        
        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Repeated Dispose calls return early, and the repository is disposed only when
            // disposing is true.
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
