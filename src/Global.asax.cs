/*
 * Sets up the MVC application at start: areas are registered first, then the global error-handling
 * filter, then the URL routes.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace ElectrumApplication
{
    // Note: For instructions on enabling IIS6 or IIS7 classic mode, 
    // visit http://go.microsoft.com/?LinkId=9394801

    public class MvcApplication : System.Web.HttpApplication
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());            
        }

        public static void RegisterRoutes(RouteCollection routes)
        {
            // Requests for .axd handler resources bypass MVC routing.
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // Omitted segments fall back to these defaults, so an empty path runs the
            // SetupWithTabs action of the SetupWithTabs controller and id may be absent.
            routes.MapRoute(
                "Default", 
                "{controller}/{action}/{id}", // URL with parameters
                new
                {
                    action = "SetupWithTabs",
                    controller = "SetupWithTabs",
                    id = UrlParameter.Optional
                }
            );
        }

        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();

            RegisterGlobalFilters(GlobalFilters.Filters);
            RegisterRoutes(RouteTable.Routes);
        }
    }
}
