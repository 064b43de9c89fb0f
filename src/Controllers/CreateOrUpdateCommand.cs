using AutoMapper;
using MelmeRen.Repositories;

namespace MelmeRen.Mvc.Controllers
{
    /// <summary>
    /// This command will create a new record or update an existing one if found.
    /// </summary>
    public class CreateOrUpdateCommand<TCreateOrUpdateInputModel, TEntity> : Command
        where TCreateOrUpdateInputModel : class
        where TEntity : class
    {
        private bool disposed;

        public CreateOrUpdateCommand(IRepository<TEntity> repository)
        {
            Repository = repository;
        }

        /// <summary>
        /// Gets or sets the repository.
        /// </summary>
        /// <value>The repository.</value>
        protected IRepository<TEntity> Repository { get; set; }
        
        public virtual void SaveChanges(TCreateOrUpdateInputModel createOrUpdateInputModel)
        {
            // The id is read from the member marked with KeyAttribute; a null or unmatched id
            // makes Find return nothing, so a new record is added.
            var id = AttributeHelpers.GetAttributeValue<int?>(createOrUpdateInputModel, typeof(System.ComponentModel.DataAnnotations.KeyAttribute));
            var entity = Repository.Find(id);

            if (entity != null)
            {
                // Mapping onto the loaded entity overwrites only the mapped members and keeps the
                // rest of the stored values.
                Mapper.Map<TCreateOrUpdateInputModel, TEntity>(createOrUpdateInputModel, entity);
                Repository.Update(entity);
                Repository.SaveChanges();

                return;
            }

            Repository.Add(Mapper.Map<TEntity>(createOrUpdateInputModel));
            Repository.SaveChanges();
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // This guard makes repeated Dispose calls harmless; the repository is disposed once
            // and then set to null.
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
