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
    /// A command controller repository for (C)ommand and (U)pdate methods. 
    /// For more commands use one of the other repository classes.
    /// </summary>
    /// <typeparam name="TCreateInputModel">
    /// The create parameters, the input model (so you don't need to specify unused properties), this class will use AutoMapper to map fields with the same name.
    /// </typeparam>
    /// <typeparam name="TEditInputModel">
    /// The edit parameters, the input model (so you don't need to specify unused properties), this class will use AutoMapper to map fields with the same name.
    /// </typeparam>
    /// <typeparam name="TEntity">
    /// The EF data model, repository pattern entity used to associate to the DBContext and to configure your data access layer.
    /// </typeparam>
    public class CUCommand<
                TCreateInputModel
            ,   TEditInputModel
            ,   TEntity
            > : Command

        where TCreateInputModel : class
        where TEditInputModel : class
        where TEntity : class
    {
        /// <summary>
        /// Set after the first Dispose so repeated calls return early.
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
        public CUCommand(IRepository<TEntity> repository)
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
            // Input model properties with matching names are copied into a new entity by
            // AutoMapper.
            Repository.Add(Mapper.Map<TEntity>(createInputModel));
            // Each create is saved at once rather than batched with other changes.
            Repository.SaveChanges();
        }

        #endregion

        #region Edit

        /// <summary>
        /// Saves the update and save changes.
        /// </summary>
        /// <param name="editInputModel">The edit input model.</param>
        public virtual void SaveChanges(TEditInputModel editInputModel)
        {
            // The stored entity is found by the member marked with KeyAttribute and the edit model
            // is mapped onto it, so members the edit model lacks keep their stored values.
            var entity = Repository.Find(AttributeHelpers.GetAttributeValue<int?>(editInputModel, typeof(System.ComponentModel.DataAnnotations.KeyAttribute)));
            Repository.Update(Mapper.Map(editInputModel, entity));
            // Commits the update; a failure here leaves the staged change in the context.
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
            // Disposing the repository releases its database context; clearing it stops later use.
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
