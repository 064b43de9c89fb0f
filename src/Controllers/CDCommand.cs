using AutoMapper;
using MelmeRen.Mvc.Repositories;
using MelmeRen.Repositories;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.Web.Configuration;
using System.Web.Mvc;

namespace MelmeRen.Mvc.Controllers
{
    /// <summary>
    /// A command controller repository for (C)ommand and (D)elete methods. 
    /// For more commands use one of the other repository classes.
    /// </summary>
    /// <typeparam name="TCreateInputModel">
    /// The create parameters, the input model (so you don't need to specify unused properties), this class will use AutoMapper to map fields with the same name.
    /// </typeparam>
    /// <typeparam name="TEntity">
    /// The EF data model, repository pattern entity used to associate to the DBContext and to configure your data access layer.
    /// </typeparam>
    public class CDCommand<TCreateInputModel, TEntity>
        : Command

        where TCreateInputModel : class
        where TEntity : class
    {
        /// <summary>
        /// Guards against double disposal of the repository and the base controller.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// An abstraction over the database context, for the specific table of this user interface.
        /// </summary>
        protected IRepository<TEntity> Repository { get; set; }

        /// <summary>
        /// Constructs a new command repository controller using the default
        /// implementation of IRepository.
        /// </summary>
        public CDCommand(IRepository<TEntity> repository)
        {
            Repository = repository;
        }

        #region Create

        /// <summary>
        /// Saves the add and save changes.
        /// </summary>
        /// <param name="createInputModel">The create input model.</param>
        public virtual void SaveChanges(TCreateInputModel createInputModel)
        {
            // AutoMapper builds a new entity from same-named properties; a map to TEntity must be
            // configured.
            Repository.Add(Mapper.Map<TEntity>(createInputModel));
            // The add is saved immediately, so each call is its own database round trip.
            Repository.SaveChanges();
        }

        #endregion

        #region Delete

        /// <summary>
        /// Deletes the specified identifier.
        /// </summary>
        /// <param name="id">The identifier.</param>
        public virtual void Delete(int id)
        {
            // Find and Delete run before one SaveChanges, so the row is removed only when the save
            // succeeds.
            Repository.Delete(Repository.Find(id));
            // Without this call the deletion stays staged and the row remains.
            Repository.SaveChanges();
        }

        #endregion

        /// <summary>
        /// Releases all the resources used by the <see cref="T:System.ComponentModel.Component" />.
        /// </summary>
        /// <param name="disposing">
        /// true to release both managed and unmanaged resources; false to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
                return;
            // The repository is disposed only on an explicit dispose and then cleared so it cannot
            // be used again.
            if (disposing && Repository != null)
            {
                Repository.Dispose();
                Repository = null;
            }
            disposed = true;
            base.Dispose(disposing);
        }
    }
}
