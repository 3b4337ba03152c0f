/*
 * Enables attribute-based Web API routing once, when the ASP.NET application starts.
 */
using System.Web;
using System.Web.Http;

namespace UploadAPI
{
    public class WebApiApplication : HttpApplication
    {
        /// <summary>
        /// ASP.NET calls this once per application domain, before any request is handled.
        /// </summary>
        protected void Application_Start()
        {
            // Register the controllers' [Route] attributes
            GlobalConfiguration.Configure(config => config.MapHttpAttributeRoutes());
        }
    }
}
