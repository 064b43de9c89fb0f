/*
 * Tests the GenericController helpers through a test controller whose public methods call its
 * protected members. Each controller gets its own request for /Items/Edit/7, whose query string
 * carries grid page, sort and two filter parameters. Its route data is built by hand to match that
 * URL. Redirects are executed against that request's response, and the Location header is compared
 * with the expected URL.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using MelmeRen.Mvc.Controllers;
using Xunit;

namespace MelmeRen.Mvc.Tests
{
    public class GenericControllerTests
    {
        /// <summary>
        /// Counts Dispose(bool) calls so that the controller's Dispose can be checked for releasing
        /// the builder only once.
        /// </summary>
        public class ItemsBuilder : Builder
        {
            public int DisposeCount;

            protected override void Dispose(bool disposing)
            {
                DisposeCount++;
                base.Dispose(disposing);
            }
        }

        public class ItemsController : GenericController<ItemsBuilder>
        {
            public ItemsController(ItemsBuilder builder)
            {
                Builder = builder;
            }

            /// <summary>
            /// These wrappers only make the protected helpers callable from the tests. Each Back
            /// overload reaches a different RedirectToActionWithPaging overload.
            /// </summary>
            public void Confirm(string entity, ConfirmationMessageType type) => SetConfirmationMessage(entity, type);
            public ActionResult Back() => RedirectToActionWithPaging("Index");
            public ActionResult Back(string controllerName) => RedirectToActionWithPaging("Index", controllerName);
            public ActionResult Back(RouteValueDictionary routeValues) => RedirectToActionWithPaging("Index", routeValues);
            public ActionResult Back(string controllerName, RouteValueDictionary routeValues) => RedirectToActionWithPaging("Index", controllerName, routeValues);
            public HttpStatusCodeResult BadRequest() => HttpBadRequest();
            public HttpStatusCodeResult BadRequest(string why) => HttpBadRequest(why);
        }

        static GenericControllerTests()
        {
            // RouteTable.Routes is process-wide and rejects a second route with the same name, so
            // the static constructor adds it once for all tests.
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}", new { action = "Index", id = UrlParameter.Optional });
        }

        private static ItemsController Controller(ItemsBuilder builder = null)
        {
            // grid-filter appears twice, so the query-string indexer returns
            // "Name__1__a,Id__2__5", and the redirect must split that value back into two
            // parameters.
            var request = new HttpRequest("", "http://localhost/Items/Edit/7", "grid-page=3&grid-column=Name&grid-dir=1&grid-filter=Name__1__a&grid-filter=Id__2__5");
            var httpContext = new HttpContextWrapper(new HttpContext(request, new HttpResponse(new StringWriter())));
            var controller = new ItemsController(builder);
            // Mono's HttpRequest knows no file path for routing to match, so the route data that
            // routing gives /Items/Edit/7 is made here.
            var routeData = new RouteData(RouteTable.Routes["Default"], new MvcRouteHandler());
            routeData.Values["controller"] = "Items";
            routeData.Values["action"] = "Edit";
            routeData.Values["id"] = "7";
            controller.ControllerContext = new ControllerContext(new RequestContext(httpContext, routeData), controller);
            return controller;
        }

        /// <summary>
        /// Executes the result against the controller's own response and requires a 302 before
        /// returning the Location header.
        /// </summary>
        private static string RedirectLocation(ItemsController controller, ActionResult result)
        {
            result.ExecuteResult(controller.ControllerContext);
            Assert.Equal(302, controller.Response.StatusCode);
            return controller.Response.RedirectLocation;
        }

        [Fact]
        public void ConfirmationMessageReturnsTheOneSetAndThrowsWithNone()
        {
            var controller = Controller();
            // Reading the message before any has been set throws.
            Assert.Throws<InvalidOperationException>(() => controller.ConfirmationMessage());

            controller.Confirm("Item 7", ConfirmationMessageType.EntityUpdated);

            var message = controller.ConfirmationMessage();
            Assert.Equal("Item 7", message.EntityDescription);
            Assert.Equal(ConfirmationMessageType.EntityUpdated, message.ActionPerformed);
        }

        [Fact]
        public void RedirectToActionWithPagingKeepsTheGridParameters()
        {
            const string paging = "grid-page=3&grid-column=Name&grid-dir=1&grid-filter=Name__1__a&grid-filter=Id__2__5";
            var controller = Controller();

            // The controller comes from the route data and Index is the route default, so the URL
            // drops the action and the old id 7. This gives "/Items" plus every grid parameter, in
            // query order.
            Assert.Equal("/Items?" + paging, RedirectLocation(controller, controller.Back()));
            // A new controller is made for each redirect, so the Location read belongs to that
            // redirect alone.
            Assert.Equal("/Other?" + paging, RedirectLocation(controller = Controller(), controller.Back("Other")));
            // Once an id is given, Index can no longer be left out of the path, so the result is
            // /Items/Index/4.
            Assert.Equal("/Items/Index/4?" + paging, RedirectLocation(controller = Controller(), controller.Back(new RouteValueDictionary { { "id", 4 } })));
            // A given route value beats the query parameter of the same name, so grid-page becomes
            // 1 instead of 3. It also keeps its first place in the query string.
            Assert.Equal("/Other?grid-page=1&grid-column=Name&grid-dir=1&grid-filter=Name__1__a&grid-filter=Id__2__5",
                RedirectLocation(controller = Controller(), controller.Back("Other", new RouteValueDictionary { { "grid-page", 1 } })));
        }

        [Fact]
        public void HttpBadRequestGivesStatus400WithTheDescription()
        {
            var controller = Controller();

            // Without a description, only the 400 status is checked.
            Assert.Equal(400, controller.BadRequest().StatusCode);
            var result = controller.BadRequest("why");
            Assert.Equal(400, result.StatusCode);
            Assert.Equal("why", result.StatusDescription);
        }

        [Fact]
        public void DisposeReleasesTheBuilderOnce()
        {
            var builder = new ItemsBuilder();
            var controller = Controller(builder);

            controller.Dispose();
            // The second Dispose must not reach the builder again, which the count of 1 checks.
            controller.Dispose();

            Assert.Equal(1, builder.DisposeCount);
        }
    }
}
