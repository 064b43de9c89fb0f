/*
 * Runs a console version of the tools page's add flow and then lists the stored tools as select
 * options. Each argument becomes one Create post. The post is made against a request for
 * /Tools/Create whose query string holds grid paging and filter parameters. The program prints the
 * redirect the controller issues and the confirmation message it sets. Every repository wraps the
 * same rows list, so rows saved by one controller's command are seen by the later builder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using AutoMapper;
using MelmeRen.Mvc.Controllers;
using MelmeRen.Repositories;

namespace MelmeRen.Mvc.Example
{
    public class Tool
    {
        [Key]
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class CreateTool
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class EditTool
    {
        [Key]
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class ToolsBuilder : Builder
    {
        private IRepository<Tool> repository;

        public ToolsBuilder(IRepository<Tool> repository)
        {
            this.repository = repository;
        }

        public SelectList SelectList()
        {
            return SelectListBuilder.SelectList(repository.All().Select(x => new SelectListItemViewModel { Id = x.Id, Name = x.Name }));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && repository != null)
            {
                repository.Dispose();
                repository = null;
            }
            base.Dispose(disposing);
        }
    }

    public class ToolsController : GenericController<ToolsBuilder>
    {
        private CreateUpdateDeleteCommand<CreateTool, EditTool, Tool> command;

        public ToolsController(ToolsBuilder builder, CreateUpdateDeleteCommand<CreateTool, EditTool, Tool> command)
        {
            Builder = builder;
            this.command = command;
        }

        [HttpPost]
        public ActionResult Create(CreateTool input)
        {
            command.SaveChanges(input);
            SetConfirmationMessage(input.Name, ConfirmationMessageType.EntityAdded);
            return RedirectToActionWithPaging("Index");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && command != null)
            {
                command.Dispose();
                command = null;
            }
            base.Dispose(disposing);
        }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            // Create maps the posted CreateTool onto a Tool through AutoMapper's static Mapper, so
            // this map must exist before the first Create call.
            Mapper.Initialize(cfg => cfg.CreateMap<CreateTool, Tool>());
            // Redirect URLs are generated from the global route table, and the paging redirect
            // throws InvalidOperationException when no route matches, so the route is registered
            // first.
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}", new { action = "Index", id = UrlParameter.Optional });
            // Shared by every repository below: ListRepository applies a staged Add to this list
            // on SaveChanges, which is how later controllers and the final builder see earlier
            // rows.
            var rows = new List<Tool>();

            for (var i = 0; i < args.Length; i++)
            {
                // A form posted from page 2 of the tools grid, filtered on two columns.
                var request = new HttpRequest("", "http://localhost/Tools/Create", "grid-page=2&grid-filter=Name__1__a&grid-filter=Id__3__0");
                // The response writes into a StringWriter, so the redirect's status and location
                // are set on it without sending anything.
                var httpContext = new HttpContextWrapper(new HttpContext(request, new HttpResponse(new StringWriter())));
                // Mono's HttpRequest knows no file path for routing to match, so the route data
                // that routing gives /Tools/Create is made here.
                var routeData = new RouteData(RouteTable.Routes["Default"], new MvcRouteHandler());
                // These implicit route values let the redirect to "Index" keep the Tools
                // controller.
                routeData.Values["controller"] = "Tools";
                routeData.Values["action"] = "Create";

                // Disposing the controller disposes its builder and command. Their ListRepository
                // instances only count the call, so the shared rows survive each iteration.
                using (var controller = new ToolsController(new ToolsBuilder(new ListRepository<Tool>(rows)), new CreateUpdateDeleteCommand<CreateTool, EditTool, Tool>(new ListRepository<Tool>(rows))))
                {
                    // The grid parameters that the redirect carries over are read from this
                    // context's request query string.
                    controller.ControllerContext = new ControllerContext(new RequestContext(httpContext, routeData), controller);
                    // The key is i + 1, so the arguments "Hammer Saw" give Tool 1 Hammer and Tool
                    // 2 Saw.
                    controller.Create(new CreateTool { Id = i + 1, Name = args[i] }).ExecuteResult(controller.ControllerContext);

                    // This throws InvalidOperationException when no message was set; Create sets
                    // one before redirecting.
                    var message = controller.ConfirmationMessage();
                    Console.WriteLine("Redirect: " + httpContext.Response.RedirectLocation);
                    // For the argument "Hammer" this prints "Confirmation: Hammer EntityAdded".
                    Console.WriteLine("Confirmation: " + message.EntityDescription + " " + message.ActionPerformed);
                }
            }

            // The builder reads through a new repository over the same list, so it sees every row
            // saved above.
            using (var builder = new ToolsBuilder(new ListRepository<Tool>(rows)))
            {
                // Each option takes its value from Id and its text from Name, so the arguments
                // "Hammer Saw" print "Option: 1 Hammer" and "Option: 2 Saw".
                foreach (var item in builder.SelectList())
                {
                    Console.WriteLine("Option: " + item.Value + " " + item.Text);
                }
            }
        }
    }
}
