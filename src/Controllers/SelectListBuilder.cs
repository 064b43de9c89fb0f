/*
 * Turns a query of id and name items into an MVC SelectList. AutoMapper produces the items, and Id
 * is bound as each option's value and Name as its display text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using AutoMapper;

namespace MelmeRen.Mvc.Controllers
{
    
    public static class SelectListBuilder
    {
        public static SelectList SelectList(IQueryable<SelectListItemViewModel> query)
        {
            return new SelectList(SelectListItems(query), "Id", "Name");
        }

        public static IEnumerable<SelectListItemViewModel> SelectListItems(IQueryable<SelectListItemViewModel> query)
        {
            return Mapper.Map<IEnumerable<SelectListItemViewModel>>(query);
        }
    }
}
