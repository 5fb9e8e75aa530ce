// Stand-in for the maker's HTML helper: page title and link lists by regex.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;

namespace Obremex.CommonLib.HTML
{
    public static class HtmlHelper
    {
        public static string GetTitle(string html)
        {
            Match m = Regex.Match(html ?? "", @"<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value).Trim() : "";
        }

        public static List<string> GetUrls(string html, string pattern, string baseUrl)
        {
            List<string> result = new List<string>();
            Regex re = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            foreach (Match m in re.Matches(html ?? ""))
            {
                string value = m.Value;
                if (m.Groups["url"].Success)
                    value = m.Groups["url"].Value;
                else if (m.Groups.Count > 1 && m.Groups[1].Success)
                    value = m.Groups[1].Value;
                try
                {
                    Uri uri = new Uri(new Uri(baseUrl), WebUtility.HtmlDecode(value));
                    if (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps) continue;
                    string abs = uri.AbsoluteUri;
                    if (!result.Contains(abs)) result.Add(abs);
                }
                catch (Exception)
                {
                }
            }
            return result;
        }
    }
}
