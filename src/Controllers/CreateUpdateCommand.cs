using AutoMapper;
using MelmeRen.Repositories;

namespace MelmeRen.Mvc.Controllers
{
    /// <summary>
    /// This command handles creation and update with separate input types, selected by overload
    /// resolution on the argument's static type.
    /// </summary>
    public class CreateUpdateCommand<TCreateInputModel, TUpdateInputModel, TEntity> : Command
        where TCreateInputModel : class
        where TUpdateInputModel : class
        where TEntity : class
    {
        private bool disposed;

        public CreateUpdateCommand(IRepository<TEntity> repository)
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
            Repository.Add(Mapper.Map<TEntity>(createInputModel));
            Repository.SaveChanges();
        }

        public virtual void SaveChanges(TUpdateInputModel editInputModel)
        {
            // The stored entity is found by the member marked with KeyAttribute and the edit model
            // is mapped onto it, so members the edit model lacks keep their stored values.
            var entity = Repository.Find(AttributeHelpers.GetAttributeValue<int?>(editInputModel, typeof(System.ComponentModel.DataAnnotations.KeyAttribute)));
            Repository.Update(Mapper.Map(editInputModel, entity));
            Repository.SaveChanges();
        }
        
        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Repeated calls do nothing, and the repository is released only on the managed path.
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
