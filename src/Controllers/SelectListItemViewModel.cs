/*
 * Holds the Id and Name pair that SelectListBuilder binds as an option's value and text.
 */
namespace MelmeRen.Mvc.Controllers
{
    public class SelectListItemViewModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
