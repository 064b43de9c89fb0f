/*
 * A list item view model that holds only an integer Id.
 */
namespace MelmeRen.Mvc.Controllers
{
    public class IdListItemViewModel
    {
        public int Id { get; set; }
    }
}
