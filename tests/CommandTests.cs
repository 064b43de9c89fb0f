/*
 * Tests the command classes against ListRepository over a new two-row list for each case. Each
 * test builds every command type that offers the operation from a repository, then calls the
 * operation through a delegate. The same assertions are checked for each type. The results are
 * read straight from the list, which changes only when a command calls SaveChanges on the
 * repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelmeRen.Mvc.Controllers;
using MelmeRen.Repositories;
using Xunit;

namespace MelmeRen.Mvc.Tests
{
    public class CommandTests
    {
        /// <summary>
        /// Calling Configure runs the static constructor of Maps, so the AutoMapper maps exist
        /// before any command maps its input.
        /// </summary>
        public CommandTests()
        {
            Maps.Configure();
        }

        /// <summary>
        /// A fresh list per case keeps one command's changes out of the next case. The Note column
        /// appears on no input model, so it shows whether stored columns survive an update.
        /// </summary>
        private static List<Item> Rows()
        {
            return new List<Item>
            {
                new Item { Id = 1, Name = "Anvil", Note = "stored" },
                new Item { Id = 2, Name = "Bellows", Note = "stored" },
            };
        }

        [Fact]
        public void CreateAddsAndSavesTheMappedEntity()
        {
            // Each delegate takes the repository and returns that command's bound SaveChanges, so
            // one loop covers all eight types.
            var creates = new Func<IRepository<Item>, Action<CreateItem>>[]
            {
                r => new CreateCommand<CreateItem, Item>(r).SaveChanges,
                r => new CreateDeleteCommand<CreateItem, Item>(r).SaveChanges,
                r => new CreateUpdateCommand<CreateItem, EditItem, Item>(r).SaveChanges,
                r => new CreateUpdateDeleteCommand<CreateItem, EditItem, Item>(r).SaveChanges,
                r => new CCommand<CreateItem, Item>(r).SaveChanges,
                r => new CDCommand<CreateItem, Item>(r).SaveChanges,
                r => new CUCommand<CreateItem, EditItem, Item>(r).SaveChanges,
                r => new CUDCommand<CreateItem, EditItem, Item>(r).SaveChanges,
            };

            foreach (var create in creates)
            {
                var rows = Rows();
                // ListRepository adds the row only when the staged change is applied, so "Chisel"
                // appearing at the end shows that the command both added and saved.
                create(new ListRepository<Item>(rows))(new CreateItem { Id = 3, Name = "Chisel" });

                Assert.Equal(new[] { "Anvil", "Bellows", "Chisel" }, rows.Select(x => x.Name));
                Assert.Equal(3, rows[2].Id);
            }
        }

        [Fact]
        public void UpdateCopiesTheEditOntoTheStoredRowAndKeepsItsOtherColumns()
        {
            var updates = new Func<IRepository<Item>, Action<EditItem>>[]
            {
                r => new CreateUpdateCommand<CreateItem, EditItem, Item>(r).SaveChanges,
                r => new CreateUpdateDeleteCommand<CreateItem, EditItem, Item>(r).SaveChanges,
                r => new CUCommand<CreateItem, EditItem, Item>(r).SaveChanges,
                r => new CUDCommand<CreateItem, EditItem, Item>(r).SaveChanges,
            };

            foreach (var update in updates)
            {
                var rows = Rows();
                // ListRepository.Update replaces the whole row with the given object. A fresh Item
                // mapped from EditItem would carry a null Note, so the "stored" Note checked below
                // requires the edit to be copied onto the row found by key 2.
                update(new ListRepository<Item>(rows))(new EditItem { Id = 2, Name = "Bucket" });

                Assert.Equal(new[] { "Anvil", "Bucket" }, rows.Select(x => x.Name));
                Assert.Equal("stored", rows[1].Note);
            }
        }

        [Fact]
        public void DeleteRemovesOnlyTheRowWithThatKey()
        {
            var deletes = new Func<IRepository<Item>, Action<int>>[]
            {
                r => new CreateDeleteCommand<CreateItem, Item>(r).Delete,
                r => new CreateUpdateDeleteCommand<CreateItem, EditItem, Item>(r).Delete,
                r => new CDCommand<CreateItem, Item>(r).Delete,
                r => new CUDCommand<CreateItem, EditItem, Item>(r).Delete,
            };

            foreach (var delete in deletes)
            {
                var rows = Rows();
                // Delete takes the key, not an entity, so removing key 1 must leave only the row
                // with Id 2.
                delete(new ListRepository<Item>(rows))(1);

                Assert.Equal(2, Assert.Single(rows).Id);
            }
        }

        [Fact]
        public void CreateOrUpdateAddsForANullOrUnknownKeyAndUpdatesInPlaceOtherwise()
        {
            var rows = Rows();
            var stored = rows[0];
            var command = new CreateOrUpdateCommand<CreateOrUpdateItem, Item>(new ListRepository<Item>(rows));

            // Trace: a null key adds Chisel, and key 9 matches no row so Drill is added. Key 1
            // matches Anvil, which is renamed Axe in place. The list therefore reads Axe, Bellows,
            // Chisel, Drill.
            command.SaveChanges(new CreateOrUpdateItem { Id = null, Name = "Chisel" });
            command.SaveChanges(new CreateOrUpdateItem { Id = 9, Name = "Drill" });
            command.SaveChanges(new CreateOrUpdateItem { Id = 1, Name = "Axe" });

            Assert.Equal(new[] { "Axe", "Bellows", "Chisel", "Drill" }, rows.Select(x => x.Name));
            // Assert.Same shows that the stored object itself was changed, not replaced by a new
            // one.
            Assert.Same(stored, rows[0]);
            Assert.Equal("stored", rows[0].Note);
        }

        [Fact]
        public void DisposeReleasesTheRepositoryOnce()
        {
            // All nine command types are listed here, including CreateOrUpdateCommand.
            var commands = new Func<IRepository<Item>, Command>[]
            {
                r => new CreateCommand<CreateItem, Item>(r),
                r => new CreateDeleteCommand<CreateItem, Item>(r),
                r => new CreateUpdateCommand<CreateItem, EditItem, Item>(r),
                r => new CreateUpdateDeleteCommand<CreateItem, EditItem, Item>(r),
                r => new CreateOrUpdateCommand<CreateOrUpdateItem, Item>(r),
                r => new CCommand<CreateItem, Item>(r),
                r => new CDCommand<CreateItem, Item>(r),
                r => new CUCommand<CreateItem, EditItem, Item>(r),
                r => new CUDCommand<CreateItem, EditItem, Item>(r),
            };

            foreach (var create in commands)
            {
                var repository = new ListRepository<Item>(Rows());
                var command = create(repository);

                command.Dispose();
                // ListRepository.Dispose increments its counter on every call, so a count of 1
                // means the second Dispose did not reach the repository.
                command.Dispose();

                Assert.Equal(1, repository.DisposeCount);
            }
        }
    }
}
