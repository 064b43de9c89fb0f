using System;
using System.Web.Mvc;
using System.Web.Routing;

namespace MelmeRen.Mvc.Web.Mvc
{
    /// <summary>
    /// A redirect to a route whose repeated grid-filter parameters, joined by commas in the route
    /// values, come out as repeated parameters again.
    /// </summary>
    public class RedirectToRouteResultWithPaging : RedirectToRouteResult
    {
        public RedirectToRouteResultWithPaging(RouteValueDictionary routeValues)
            : base(routeValues)
        {
        }

        public override void ExecuteResult(ControllerContext context)
        {
            string url = UrlHelper.GenerateUrl(RouteName, null, null, RouteValues, RouteTable.Routes, context.RequestContext, false);

            if (String.IsNullOrEmpty(url))
            {
                throw new InvalidOperationException("No route in the route table matches the supplied values.");
            }

            // Keeps a confirmation message set before the redirect for the next request.
            context.Controller.TempData.Keep();
            context.HttpContext.Response.Redirect(PagingUtil.FixUrlNoEncoding(url), false);
        }
    }
}
