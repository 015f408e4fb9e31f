/*
 * Turns an enum's members, paired with display text by ResourceEnumConverter.GetValues, into MVC
 * select-list items. It can render them as a strongly typed drop-down or look up the text for one
 * numeric value. Each item's Value is the member name from Enum.ToString, and its Text is the
 * paired string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Linq.Expressions;
using System.Web.Mvc.Html;
using ElectrumApplication.Models;

namespace ElectrumApplication.Helper
{
    public static class HtmlHelperExtension
    {
        public static MvcHtmlString DropDownListFor<TModel, TProperty>(this HtmlHelper<TModel> htmlHelper,
        Expression<Func<TModel, TProperty>> expression, Type enumType) where TModel : class
        {
            var selectList = htmlHelper.EnumSelectList(enumType);
            // Hands the built list to the framework's own DropDownListFor, so the selected item is
            // bound from the model expression.
            return SelectExtensions.DropDownListFor(htmlHelper, expression, selectList);
        }
        public static List<SelectListItem> EnumSelectList<TModel>
        (this HtmlHelper<TModel> htmlHelper, Type enumType) where TModel : class
        {

            var selectList = new List<SelectListItem>();
            List<KeyValuePair<Enum, string>> values =
                ResourceEnumConverter.GetValues(enumType);
            foreach (KeyValuePair<Enum, string> value in values)
            {
                selectList.Add(new SelectListItem
                {
                    Value = value.Key.ToString(),
                    Text = value.Value,
                });
            }
            return selectList;

        }

        public static string GetEnumDisplayValue(this Type enumeration, int enumValue)
        {
            // Matches by member name: Enum.ToObject turns the int into the enum and its ToString
            // gives the name. An undefined value gives plain digits, so nothing matches and First
            // throws InvalidOperationException.
            var enumlist = ResourceEnumConverter.GetValues(enumeration).Where(u => u.Key.ToString() ==
                          System.Enum.ToObject(enumeration, enumValue).ToString());
            return enumlist.First().Value;
        }

        /// <summary>
        /// Builds the same list as EnumSelectList, but needs no HtmlHelper, so it can be called
        /// outside a view.
        /// </summary>
        public static List<SelectListItem> EnumSelectListfor(Type enumType)
        {

            var selectList = new List<SelectListItem>();
            List<KeyValuePair<Enum, string>> values =
                ResourceEnumConverter.GetValues(enumType);
            foreach (KeyValuePair<Enum, string> value in values)
            {
                selectList.Add(new SelectListItem
                {
                    Value = value.Key.ToString(),
                    Text = value.Value,
                });
            }
            return selectList;

        }
    }
}
