using System.Dynamic;
using System.Web;
using System.Web.Mvc;

namespace MelmeRen.Mvc.Controllers
{
    /// <summary>
    /// The types of confirmation messages shown after an entity changes.
    /// </summary>
    public enum ConfirmationMessageType : int
    {
        /// <summary>
        /// Values are fixed explicitly so stored or passed numbers keep their meaning if members
        /// are reordered.
        /// </summary>
        EntityAdded = 0,

        EntityUpdated = 1,

        EntityDeleted = 2,
    }
}
