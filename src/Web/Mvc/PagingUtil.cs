/*
 * Rewrites a url whose grid-filter value holds encoded commas into one grid-filter parameter per
 * item; public overloads choose &amp; separators for HTML markup or plain & otherwise.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace MelmeRen.Mvc.Web.Mvc
{
    public static class PagingUtil
    {
        public static MvcHtmlString FixUrl(MvcHtmlString url)
        {
            return FixUrl(url.ToString());
        }

        public static MvcHtmlString FixUrl(string url)
        {
            // Separators are written as &amp; so the result can be placed in HTML markup
            // unchanged.
            return new MvcHtmlString(FixUrl(url, "&amp;"));
        }

        public static string FixUrlNoEncoding(string url)
        {
            return FixUrl(url, "&");
        }

        /// <summary>
        /// For example, a?grid-filter=x%2cy&amp;page=2 splits into front a?, back grid-filter=x%2cy
        /// and tail &amp;page=2, and with &amp;amp; becomes
        /// a?grid-filter=x&amp;amp;grid-filter=y&amp;page=2.
        /// </summary>
        private static string FixUrl(string url, string ampersandReplacement)
        {
            // fix the url
            var nextIndex = url.IndexOf("?grid-filter=");
            if (nextIndex < 0)
                nextIndex = url.IndexOf("&grid-filter=");
            if (nextIndex < 0)
                nextIndex = url.IndexOf("&amp;grid-filter=");
            if (nextIndex >= 0)
            {
                var front = url.Substring(0, nextIndex + 1);
                var back = url.Substring(nextIndex + 1);
                var gridFilter = String.Empty;

                // Just the first grid-filter value is split; the text from its next & is appended
                // unchanged.
                nextIndex = back.IndexOf('&');
                if (nextIndex > 0)
                {
                    gridFilter = back.Substring(nextIndex);
                    back = back.Substring(0, nextIndex);
                }

                // Replacing both cases splits %2c as well as %2C.
                back = back.Replace(HttpUtility.UrlEncode(",").ToLower(), ampersandReplacement + "grid-filter=");
                back = back.Replace(HttpUtility.UrlEncode(",").ToUpper(), ampersandReplacement + "grid-filter=");

                return front + back + gridFilter;
            }
            // Urls without grid-filter return unchanged.
            return url;
        }
    }
}
