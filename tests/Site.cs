using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace SampleAutoSignup.Tests
{
    /// <summary>
    /// Starts the site and the stand-in control panel with serve.sh, as the README does, and
    /// stops them when the tests are done.
    /// </summary>
    public sealed class Site : IDisposable
    {
        public static readonly string Root = FindRoot();
        public static readonly string WebConfig = Path.Combine(Root, "src", "web.config");

        public Site()
        {
            Serve("");
            for (int i = 0; i < 120 && !Responds("http://127.0.0.1:8081/UserManager.asmx"); i++) Thread.Sleep(500);
        }

        public void Dispose() => Serve("stop");

        static void Serve(string strArgs)
        {
            using Process oProcess = Process.Start(new ProcessStartInfo("bash", "serve.sh " + strArgs) { WorkingDirectory = Root });
            oProcess.WaitForExit();
        }

        static bool Responds(string strUrl)
        {
            try { using HttpClient oClient = new HttpClient(); return oClient.GetAsync(strUrl).Result.IsSuccessStatusCode; }
            catch { return false; }
        }

        static string FindRoot()
        {
            string strDir = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(strDir, "serve.sh"))) strDir = Path.GetDirectoryName(strDir);
            return strDir;
        }

        /// <summary>
        /// Runs the action with one appSetting of src/web.config changed, then restores the file
        /// and waits until the reseller's signup is served again. ASP.NET restarts the application
        /// on each change; a request that meets the restart is lost, so each change is given time.
        /// </summary>
        public static void WithSetting(string strKey, string strValue, Action fnAction)
        {
            string strOriginal = File.ReadAllText(WebConfig);
            try
            {
                File.WriteAllText(WebConfig, Regex.Replace(strOriginal, "key=\"" + strKey + "\" value=\"[^\"]*\"", "key=\"" + strKey + "\" value=\"" + strValue + "\""));
                Thread.Sleep(3000);
                fnAction();
            }
            finally
            {
                File.WriteAllText(WebConfig, strOriginal);
                Thread.Sleep(3000);
                Until(Signup.ToUserInformation, b => b.Html.Contains("reseller&#39;s terms"));
            }
        }

        /// <summary>
        /// Visits again, for up to a minute, until the visit goes through and shows what is
        /// awaited; the last visit.
        /// </summary>
        public static Browser Until(Func<Browser> fnVisit, Func<Browser, bool> fnReady)
        {
            Browser oBrowser = null;
            for (int i = 0; i < 60; i++)
            {
                try
                {
                    oBrowser = fnVisit();
                    if (fnReady(oBrowser)) break;
                }
                catch (KeyNotFoundException) { }
                Thread.Sleep(1000);
            }
            return oBrowser;
        }
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<Site> { }

    /// <summary>
    /// A visitor: keeps the session cookie, follows redirects, and posts a page's form back the
    /// way a browser does, with its fields as the page rendered them.
    /// </summary>
    public class Browser
    {
        readonly HttpClient oClient = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { Timeout = TimeSpan.FromMinutes(3) };
        public Uri Url;
        public string Html;

        public static Browser Start() => new Browser().Open("/");

        public Browser Open(string strPath) => Load(oClient.GetAsync(new Uri(new Uri("http://127.0.0.1:8080/"), strPath)).Result);

        Browser Load(HttpResponseMessage oResponse)
        {
            Url = oResponse.RequestMessage.RequestUri;
            Html = oResponse.Content.ReadAsStringAsync().Result;
            return this;
        }

        public string Page => Url.AbsolutePath;

        public string Value(string strId) => Attributes(Regex.Match(Html, "<input[^>]*id=\"" + strId + "\"[^>]*>").Value).GetValueOrDefault("value");

        /// <summary>
        /// Posts the form back: the fields given replace the rendered ones (null drops one), and
        /// the button named, if any, is the one clicked.
        /// </summary>
        public Browser Post(string strButton, params (string, string)[] szFields)
        {
            Dictionary<string, string> oFields = new Dictionary<string, string>();
            foreach (Match oInput in Regex.Matches(Html, "<input[^>]*>"))
            {
                Dictionary<string, string> oAttributes = Attributes(oInput.Value);
                string strType = oAttributes.GetValueOrDefault("type", "text");
                if (!oAttributes.ContainsKey("name") || strType == "submit") continue;
                if ((strType == "radio" || strType == "checkbox") && !oAttributes.ContainsKey("checked")) continue;
                oFields[oAttributes["name"]] = oAttributes.GetValueOrDefault("value", strType == "checkbox" ? "on" : "");
            }
            foreach (Match oSelect in Regex.Matches(Html, "<select[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                MatchCollection oOptions = Regex.Matches(oSelect.Groups[1].Value, "<option[^>]*>");
                Match oSelected = oOptions.FirstOrDefault(o => o.Value.Contains("selected=")) ?? oOptions.FirstOrDefault();
                if (oSelected != null) oFields[Attributes(oSelect.Value)["name"]] = Attributes(oSelected.Value)["value"];
            }
            foreach ((string strName, string strValue) in szFields)
            {
                if (strValue == null) oFields.Remove(strName); else oFields[strName] = strValue;
            }
            if (strButton != null) oFields[strButton] = "x";
            string strAction = Attributes(Regex.Match(Html, "<form[^>]*>").Value)["action"];
            return Load(oClient.PostAsync(new Uri(Url, strAction), new FormUrlEncodedContent(oFields)).Result);
        }

        static Dictionary<string, string> Attributes(string strTag)
        {
            Dictionary<string, string> oAttributes = new Dictionary<string, string>();
            foreach (Match oAttribute in Regex.Matches(strTag, "([\\w:-]+)=\"([^\"]*)\""))
                oAttributes[oAttribute.Groups[1].Value] = WebUtility.HtmlDecode(oAttribute.Groups[2].Value);
            return oAttributes;
        }

        /// <summary>
        /// The text of the first element whose id starts with the given one (Mono adds a suffix
        /// in repeaters), tags stripped, or null when there is none.
        /// </summary>
        public string Text(string strId)
        {
            Match oMatch = Regex.Match(Html, "<(\\w+)[^>]*id=\"" + strId + "[^\"]*\"[^>]*>(.*?)</\\1>", RegexOptions.Singleline);
            return oMatch.Success ? WebUtility.HtmlDecode(Regex.Replace(oMatch.Groups[2].Value, "<[^>]*>", "")).Trim() : null;
        }

        /// <summary>
        /// The texts of the options of the select whose id starts with the given one.
        /// </summary>
        public string[] Options(string strId) => Regex.Matches(Regex.Match(Html, "<select[^>]*id=\"" + strId + "[^\"]*\"[^>]*>(.*?)</select>", RegexOptions.Singleline).Groups[1].Value, "<option[^>]*>([^<]*)</option>").Select(o => WebUtility.HtmlDecode(o.Groups[1].Value)).ToArray();

        /// <summary>
        /// The name ASP.NET gave the control whose id starts with the given one.
        /// </summary>
        public string Name(string strId) => Attributes(Regex.Match(Html, "<\\w+[^>]*id=\"" + strId + "[^\"]*\"[^>]*>").Value)["name"];
    }
}
