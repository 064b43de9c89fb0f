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
    /// A command controller repository for (C)ommands. 
    /// For more commands use one of the other repository classes.
    /// </summary>
    /// <typeparam name="TCreateInputModel">
    /// The create parameters, the input model (so you don't need to specify unused properties), this class will use AutoMapper to map fields with the same name.
    /// </typeparam>
    /// <typeparam name="TEntity">
    /// The EF data model, repository pattern entity used to associate to the DBContext and to configure your data access layer.
    /// </typeparam>
    public class CCommand<
            TCreateInputModel,
            TEntity> : Command

        where TCreateInputModel : class
        where TEntity : class
    {
        /// <summary>
        /// Set once Dispose has run so a second call neither disposes the repository again nor
        /// repeats the base disposal.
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
        public CCommand(IRepository<TEntity> repository) 
        {
            // The controller takes ownership of the repository and disposes it with itself.
            Repository = repository;
        }

        #region Create

        /// <summary>
        /// Saves the add and save changes.
        /// </summary>
        /// <param name="createInputModel">The create input model.</param>
        public virtual void SaveChanges(TCreateInputModel createInputModel)
        {
            // AutoMapper copies the same-named properties into a new entity; a map from the input
            // model to TEntity must be configured or this throws.
            Repository.Add(Mapper.Map<TEntity>(createInputModel));
            // Add only stages the entity; nothing reaches the database until SaveChanges.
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
            // Managed repository is released only on an explicit dispose; setting it to null
            // blocks later use through this controller.
            if (disposing && Repository != null)
            {
                Repository.Dispose();
                Repository = null;
            }
            disposed = true;
            // Base disposal runs last so the repository is gone before the controller's own
            // resources are released.
            base.Dispose(disposing);
        }
    }
}
