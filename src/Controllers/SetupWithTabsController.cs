/*
 * Renders the view for the SetupWithTabs action after the CultureAwareAction filter has run.
 */
using System.Web.Mvc;
using ElectrumApplication.Filters;
namespace ElectrumApplication.Controllers
{
    public class SetupWithTabsController : Controller
    {
        [CultureAwareAction]
        public ActionResult SetupWithTabs()
        {
            return View();
        }
    }
}
