using AutoMapper;
using MelmeRen.Repositories;

namespace MelmeRen.Mvc.Controllers
{
    /// <summary>
    /// This command combines create, update and delete over one owned repository, committing after
    /// every operation.
    /// </summary>
    public class CreateUpdateDeleteCommand<TCreateInputModel, TUpdateInputModel, TEntity> : Command
        where TCreateInputModel : class
        where TUpdateInputModel : class
        where TEntity : class
    {
        private bool disposed;

        public CreateUpdateDeleteCommand(IRepository<TEntity> repository)
        {
            Repository = repository;
        }
        
        /// <summary>
        /// Gets or sets the repository.
        /// </summary>
        /// <value>The repository.</value>
        protected IRepository<TEntity> Repository { get; set; }

        public virtual void SaveChanges(TCreateInputModel inputModel)
        {
            Repository.Add(Mapper.Map<TEntity>(inputModel));
            Repository.SaveChanges();
        }

        public virtual void SaveChanges(TUpdateInputModel editInputModel)
        {
            // A new entity is built from the input here, so members the input does not carry
            // arrive at Update as defaults.
            Repository.Update(Mapper.Map<TEntity>(editInputModel));
            Repository.SaveChanges();
        }

        public virtual void Delete(int id)
        {
            // The entity found for the id is passed to Delete without a null check.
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
            // Disposal is guarded so that the repository is disposed once.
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
