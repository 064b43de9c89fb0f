/*
 * Tests smaller library pieces in isolation. These are the select-list building, login-detail
 * lookup, the container registration check, the audit user's id and validation of login details.
 * Each test sets up only the data or static state it needs. The test that sets HttpContext.Current
 * clears it again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Security.Claims;
using System.Web;
using MelmeRen.Models;
using MelmeRen.Mvc.Auditing;
using MelmeRen.Mvc.Controllers;
using MelmeRen.Mvc.DependencyInjection.SimpleInjector;
using MelmeRen.Mvc.Models;
using MelmeRen.Mvc.Repositories;
using MelmeRen.Repositories;
using SimpleInjector;
using Xunit;

namespace MelmeRen.Mvc.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void SelectListTakesEachItemsIdAsValueAndNameAsText()
        {
            Maps.Configure();
            var query = new[]
            {
                new SelectListItemViewModel { Id = 1, Name = "Anvil" },
                new SelectListItemViewModel { Id = 2, Name = "Bellows" },
            }.AsQueryable();

            // Each option's value is the item's Id and its text is its Name, giving "1=Anvil" and
            // "2=Bellows".
            var options = SelectListBuilder.SelectList(query).Select(x => x.Value + "=" + x.Text);

            Assert.Equal(new[] { "1=Anvil", "2=Bellows" }, options);
        }

        [Fact]
        public void FindReturnsTheLoginDetailsOfAUserAndThrowsForAnUnknownOne()
        {
            var repository = new ListRepository<AspNetUserLoginDetails>(new List<AspNetUserLoginDetails>
            {
                new AspNetUserLoginDetails { UserId = "u1", Host = "one" },
                new AspNetUserLoginDetails { UserId = "u2", Host = "two" },
            });

            // Lookup here is by user id string: "u2" finds the second row, and an unknown id
            // throws instead of returning null.
            Assert.Equal("two", repository.Find("u2").Host);
            Assert.Throws<InvalidOperationException>(() => repository.Find("u3"));
        }

        [Fact]
        public void IsVersionHistoryItemRepositoryRegisteredTellsWhetherItIs()
        {
            var container = new Container();
            // An empty container reports false until an IRepository of VersionHistoryItem is
            // registered.
            Assert.False(container.IsVersionHistoryItemRepositoryRegistered());

            container.Register<IRepository<VersionHistoryItem>>(() => new ListRepository<VersionHistoryItem>(new List<VersionHistoryItem>()));

            Assert.True(container.IsVersionHistoryItemRepositoryRegistered());
            Assert.Throws<ArgumentNullException>(() => ContainerExtensions.IsVersionHistoryItemRepositoryRegistered(null));
        }

        [Fact]
        public void MvcAuditUserGivesTheCurrentRequestsUserId()
        {
            // With no current HttpContext, the user id is null.
            Assert.Null(new MvcAuditUser().UserId());

            // GetUserId reads the NameIdentifier claim, so the claim "u7" is the expected id.
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(new StringWriter()))
            {
                User = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim(ClaimTypes.NameIdentifier, "u7") }, "test")),
            };
            try
            {
                Assert.Equal("u7", new MvcAuditUser().UserId());
            }
            finally
            {
                // HttpContext.Current is static, and the null case above relies on its being
                // empty, so it is reset even when the assertion fails.
                HttpContext.Current = null;
            }
        }

        [Fact]
        public void LoginDetailsAreValidUpTo255CharactersOfEmailAndHost()
        {
            Func<AspNetUserLoginDetails, bool> isValid = details =>
                Validator.TryValidateObject(details, new ValidationContext(details), new List<ValidationResult>(), true);
            // Both limits are tested: 255 characters is valid, and 256 fails for Email and for
            // Host alike.
            var limit = new string('a', 255);
            var over = limit + "a";

            Assert.True(isValid(new AspNetUserLoginDetails { UserId = "u1", Email = limit, Host = limit }));
            Assert.False(isValid(new AspNetUserLoginDetails { UserId = "u1", Email = over, Host = limit }));
            Assert.False(isValid(new AspNetUserLoginDetails { UserId = "u1", Email = limit, Host = over }));
        }
    }
}
