/*
 * Before each action it is applied to, switches the request thread's formatting culture and UI
 * culture to the culture name sent with the request, when one is given.
 */
using System.Globalization;
using System.Threading;
using System.Web.Mvc;
using ElectrumApplication.Models;

namespace ElectrumApplication.Filters
{
	public class CultureAwareActionAttribute : ActionFilterAttribute
	{
		public override void OnActionExecuting(ActionExecutingContext filterContext)
		{
			base.OnActionExecuting(filterContext);

			if (!string.IsNullOrEmpty(filterContext.HttpContext.Request["culture"]))
			{
				Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture =
					new CultureInfo(filterContext.HttpContext.Request["culture"]);
			}
		}
	}
}
