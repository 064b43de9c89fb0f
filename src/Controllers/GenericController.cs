using System;
using System.Net;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using MelmeRen.Mvc.Web.Mvc;
using MelmeRen.Mvc.Web.Routing;

namespace MelmeRen.Mvc.Controllers
{
    /// <summary>
    /// Abstract class that merges several base classes of MVC controller to reduce boilerplate code
    /// and provide consistent Client Side functionality.
    /// </summary>
    public abstract class GenericController : Controller
    {
        private bool disposed;

        public ConfirmationMessageViewModel ConfirmationMessage()
        {
            // The message is stored by SetConfirmationMessage under the same key, and because
            // TempData is read here it will not survive the following request.
            object message = TempData["MelmeRen.ConfirmationMessage"];

            if (message == null)
            {
                // Throws when no message was set, so callers must call this only after a redirect
                // that followed SetConfirmationMessage.
                throw new InvalidOperationException();
            }

            return (ConfirmationMessageViewModel)message;
        }

        protected internal HttpStatusCodeResult HttpBadRequest()
        {
            return HttpBadRequest(null);
        }

        protected internal virtual HttpStatusCodeResult HttpBadRequest(string statusDescription)
        {
            return new HttpStatusCodeResult(HttpStatusCode.BadRequest, statusDescription);
        }

        protected internal RedirectToRouteResultWithPaging RedirectToActionWithPaging(string actionName)
        {
            // The cast selects the RouteValueDictionary overload, since a bare null would be
            // ambiguous.
            return RedirectToActionWithPaging(actionName, (RouteValueDictionary)null);
        }

        protected internal RedirectToRouteResultWithPaging RedirectToActionWithPaging(string actionName, RouteValueDictionary routeValues)
        {
            return RedirectToActionWithPaging(actionName, null, routeValues);
        }

        protected internal RedirectToRouteResultWithPaging RedirectToActionWithPaging(string actionName, string controllerName)
        {
            return RedirectToActionWithPaging(actionName, controllerName, null);
        }

        protected internal virtual RedirectToRouteResultWithPaging RedirectToActionWithPaging(string actionName, string controllerName, RouteValueDictionary routeValues)
        {
            // Without route data, only the given values and the paging values are merged;
            // otherwise the current route values are merged as well, so the redirect keeps the
            // current route context.
            RouteValueDictionary mergedRouteValues = RouteData == null ? RouteValuesHelpers.MergeRouteValues(actionName, controllerName, null, RouteValueDictionaryWithPagingFactory.Create(HttpContext, routeValues), true) : RouteValuesHelpers.MergeRouteValues(actionName, controllerName, RouteData.Values, RouteValueDictionaryWithPagingFactory.Create(HttpContext, routeValues), true);
            
            return new RedirectToRouteResultWithPaging(mergedRouteValues);
        }

        protected internal virtual void SetConfirmationMessage(string entity, ConfirmationMessageType type)
        {
            // This overwrites any earlier message, because one TempData slot holds a single
            // confirmation per redirect.
            TempData["MelmeRen.ConfirmationMessage"] = new ConfirmationMessageViewModel { EntityDescription = entity, ActionPerformed = type };
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            // The derived generic controller keeps its own flag, so every level of the hierarchy
            // runs its cleanup once.
            disposed = true;

            base.Dispose(disposing);
        }
    }

    public abstract class GenericController<TBuilder> : GenericController
        where TBuilder : Builder
    {
        private bool disposed;

        /// <summary>
        /// Gets or sets the builder.
        /// </summary>
        /// <value>The builder.</value>
        protected TBuilder Builder { get; set; }
        
        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                // The builder belongs to the controller and is disposed together with it;
                // afterwards it is set to null so that a second pass does nothing.
                if (Builder != null)
                {
                    Builder.Dispose();
                    Builder = null;
                }
            }

            disposed = true;

            base.Dispose(disposing);
        }
    }
}
