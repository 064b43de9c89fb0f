/*
 * Builds redirect route values in three passes, each overwriting keys from the one before. The
 * first pass takes only the current action and controller. The second takes the caller's route
 * values. The third takes the explicit names.
 */
using System.Web.Routing;

namespace MelmeRen.Mvc.Web.Routing
{
    public static class RouteValuesHelpers
    {
        /// <summary>
        /// Merges the current route's action and controller (when includeImplicitMvcValues is
        /// true), then the given route values, then the given action and controller names.
        /// </summary>
        public static RouteValueDictionary MergeRouteValues(string actionName, string controllerName, RouteValueDictionary implicitRouteValues, RouteValueDictionary routeValues, bool includeImplicitMvcValues)
        {
            // A new dictionary is filled, so neither input dictionary is changed.
            var mergedRouteValues = new RouteValueDictionary();

            if (includeImplicitMvcValues && implicitRouteValues != null)
            {
                object value;
                // Only these two keys are taken from the current route, so a current id such as 7
                // is dropped.
                if (implicitRouteValues.TryGetValue("action", out value))
                    mergedRouteValues["action"] = value;
                if (implicitRouteValues.TryGetValue("controller", out value))
                    mergedRouteValues["controller"] = value;
            }

            if (routeValues != null)
            {
                foreach (var routeValue in routeValues)
                    mergedRouteValues[routeValue.Key] = routeValue.Value;
            }

            // Example: current {controller=Items, action=Edit, id=7}, routeValues {id=4} and
            // actionName "Index" give {action=Index, controller=Items, id=4}.
            if (actionName != null)
                mergedRouteValues["action"] = actionName;
            if (controllerName != null)
                mergedRouteValues["controller"] = controllerName;

            return mergedRouteValues;
        }
    }
}
