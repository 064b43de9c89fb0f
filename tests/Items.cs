/*
 * Declares the entity and input models used by the command tests, and configures AutoMapper once
 * for the test assembly.
 */
using System.ComponentModel.DataAnnotations;
using AutoMapper;
using MelmeRen.Mvc.Controllers;

namespace MelmeRen.Mvc.Tests
{
    public class Item
    {
        /// <summary>
        /// ListRepository finds the key property through this attribute when it matches rows in
        /// Find and Update.
        /// </summary>
        [Key]
        public int Id { get; set; }
        public string Name { get; set; }
        public string Note { get; set; }
    }

    public class CreateItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class EditItem
    {
        [Key]
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class CreateOrUpdateItem
    {
        /// <summary>
        /// A nullable key lets a null Id stand for a row that should be added.
        /// </summary>
        [Key]
        public int? Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// AutoMapper's static Mapper is configured once for the whole test assembly.
    /// </summary>
    public static class Maps
    {
        /// <summary>
        /// A static constructor runs once per AppDomain, so Mapper.Initialize is not repeated by
        /// each test class.
        /// </summary>
        static Maps()
        {
            Mapper.Initialize(cfg =>
            {
                cfg.CreateMap<CreateItem, Item>();
                cfg.CreateMap<EditItem, Item>();
                cfg.CreateMap<CreateOrUpdateItem, Item>();
            });
        }

        /// <summary>
        /// Calling this empty method is what runs the static constructor above.
        /// </summary>
        public static void Configure()
        {
        }
    }
}
