using System.Web;
using System.Web.Routing;

namespace MelmeRen.Mvc.Web.Routing
{
    public static class RouteValueDictionaryWithPagingFactory
    {
        /// <summary>
        /// The given route values plus the grid's paging, sorting and filter parameters
        /// (grid-page, grid-column, grid-dir, grid-filter) of the current request's query string.
        /// A given value wins over a query parameter of the same name.
        /// </summary>
        public static RouteValueDictionary Create(HttpContextBase httpContext, RouteValueDictionary routeValues)
        {
            var result = routeValues == null ? new RouteValueDictionary() : new RouteValueDictionary(routeValues);

            if (httpContext == null)
            {
                return result;
            }

            var queryString = httpContext.Request.QueryString;

            foreach (string key in queryString.AllKeys)
            {
                // A parameter given more than once comes comma-joined; PagingUtil splits it again.
                if (key != null && key.StartsWith("grid-") && !result.ContainsKey(key))
                {
                    result[key] = queryString[key];
                }
            }

            return result;
        }
    }
}
