/*
 * The index page model is simply a list of version history rows.
 */
using System.Collections.Generic;

namespace MelmeRen.Mvc.Controllers.VersionHistory
{
    public class IndexViewModel : List<IndexItemViewModel>
    {
    }
}
