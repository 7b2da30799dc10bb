/*
 * Runs at the start of every request to mark the response as not cacheable and add cross-origin
 * headers, and answers browser OPTIONS preflights directly so they never reach a service.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;

namespace Target.RotaIn.WebService
{
    public class Global : System.Web.HttpApplication
    {

        protected void Application_Start(object sender, EventArgs e)
        {

        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {
            // Both calls apply to every response, telling clients and proxies not to cache or
            // store service results.
            HttpContext.Current.Response.Cache.SetCacheability(HttpCacheability.NoCache);
            HttpContext.Current.Response.Cache.SetNoStore();

            EnableCrossDomainAjaxCall();
        }

        private void EnableCrossDomainAjaxCall()
        {

            HttpContext.Current.Response.AddHeader("Access-Control-Allow-Origin", "*");
            // A preflight gets the allowed methods and headers, which the browser may cache for
            // 1728000 seconds. Response.End then stops the pipeline so no service runs.
            if (HttpContext.Current.Request.HttpMethod == "OPTIONS")
            {
                HttpContext.Current.Response.AddHeader("Access-Control-Allow-Methods", "POST, GET");
                HttpContext.Current.Response.AddHeader("Access-Control-Allow-Headers", "Content-Type, Authorization, Accept");
                HttpContext.Current.Response.AddHeader("Access-Control-Max-Age", "1728000");
                HttpContext.Current.Response.End();
            }
        }
    }
}
