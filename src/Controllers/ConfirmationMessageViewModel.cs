/*
 * Carries the kind of action that was performed and a description of the entity it affected.
 */
using MelmeRen.Mvc.Web.Mvc;

namespace MelmeRen.Mvc.Controllers
{
    public class ConfirmationMessageViewModel
    {
        public ConfirmationMessageType ActionPerformed { get; set; }
        public string EntityDescription { get; set; }
    }
}
