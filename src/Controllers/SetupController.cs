/*
 * Serves the setup screen for market securities and their holidays. The GET actions load the full
 * list from MarketSecurityRepository into a view or partial. The POST and grid actions bind posted
 * form values onto a model and pass it to a repository. Most of them then redirect to
 * Marketsecurity, with the Telerik grid state and culture carried in the route values.
 * ExportToExcel reapplies the grid's paging, sorting and filtering to build a spreadsheet.
 */
namespace ElectrumApplication.Controllers
{
    using System;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Routing;
    using ElectrumApplication.Models.Setup;
    using Holiday = ElectrumApplication.Models.Holiday;
    using MarketSecurity = ElectrumApplication.Models.MarketSecurity;
    using ElectrumApplication.OfficeHelper;
    using ElectrumApplication.Resources;
    using Telerik.Web.Mvc;
    using Telerik.Web.Mvc.Extensions;
    using ElectrumApplication.Filters;
    using ElectrumApplication.Data;

    public class SetupController : Controller
    {
        #region methods

        [CultureAwareAction]
        public ActionResult SetupWithTabs()
        {
            var setup = new Setup
                         {
                             MarketSecurity = MarketSecurityRepository.GetMarketsecurity(),
                         };
            return View(setup);
        }

        [CultureAwareAction]
        [HttpGet]
        public ActionResult Marketsecurity()
        {
            return PartialView(MarketSecurityRepository.GetMarketsecurity());
        }

        [GridAction]
        public ActionResult Marketsecurity1()
        {
            // Builds the same model as SetupWithTabs but names that view explicitly, since this
            // action's own name would select a different view.
            var setup = new Setup
            {
                MarketSecurity = MarketSecurityRepository.GetMarketsecurity(),
            };
            return View("SetupWithTabs", setup);

        }

        [AcceptVerbs(HttpVerbs.Post), GridAction]
        public ActionResult Update(int Sec_Id)
        {
            RouteValueDictionary parameters = GridControllerExtensions.GridRouteValues(this);
            // GridRouteValues keeps the grid's page, sort and filter across the redirect, and
            // culture falls back to "en-Us" when the query string has none.
            parameters.Add("culture", Request.QueryString["culture"] ?? "en-Us");
            
            try
            {
                var security = MarketSecurityRepository.One(p => p.Sec_Id == Sec_Id);
                // TryUpdateModel copies matching posted fields over the loaded entity; when
                // validation fails nothing is saved, yet the reloaded list is still returned
                // below.
                if (TryUpdateModel(security))
                {
                    MarketSecurityRepository.Update(security,Sec_Id);
                }
            }
            catch (Exception)
            {
                // Any exception from loading, binding or saving ends here as a plain redirect to
                // the list.
                return RedirectToAction("Marketsecurity", parameters);
            }
            // The partial view name comes from this action, Update, and its model is the reloaded
            // list, so the grid shows the saved row.
            return PartialView(MarketSecurityRepository.GetMarketsecurity());
        }


        [AcceptVerbs(HttpVerbs.Post), GridAction]
        public ActionResult Insert()
        {
            RouteValueDictionary parameters = GridControllerExtensions.GridRouteValues(this);
            parameters.Add("culture", Request.QueryString["culture"] ?? "en-Us");
            
            try
            {
                var security = new MarketSecurity();
                if (TryUpdateModel(security))
                {
                    MarketSecurityRepository.Insert(security);
                }
            }
            catch (Exception)
            {
                return RedirectToAction("Marketsecurity", parameters);
            }
            return RedirectToAction("Marketsecurity", parameters);
        }

        [CultureAwareAction]
        public ActionResult UpdateHolidays(int MarktSec_Id)
        {
            RouteValueDictionary parameters = GridControllerExtensions.GridRouteValues(this);
            parameters.Add("culture", Request.QueryString["culture"] ?? "en-Us");
            
            try
            {
                // A new Holiday is filled only from posted values rather than loaded, so fields
                // absent from the form keep their defaults when passed on with MarktSec_Id.
                var holiday = new Holiday();
                if (TryUpdateModel(holiday))
                {
                    HolidayRepository.Update(holiday, MarktSec_Id);
                }
            }
            catch (Exception)
            {
                return RedirectToAction("Marketsecurity", parameters);
            }
            return RedirectToAction("Marketsecurity", parameters);
        }



        [CultureAwareAction]
        public ActionResult InsertHolidays(int SecId)
        {
            RouteValueDictionary parameters = GridControllerExtensions.GridRouteValues(this);
            parameters.Add("culture", Request.QueryString["culture"] ?? "en-Us");
            
            try
            {
                var holiday = new Holiday();
                if (TryUpdateModel(holiday))
                {
                    HolidayRepository.Insert(holiday, SecId);
                }
            }
            catch (Exception)
            {
                return RedirectToAction("Marketsecurity", parameters);
            }
            return RedirectToAction("Marketsecurity", parameters);
        }

        [CultureAwareAction]
        public ActionResult ExportToExcel(int page, string orderBy, string filter)
        {
            // Page size is fixed at 10 and grouping is empty, so only the requested page is
            // exported; for page 2 that is rows 11 to 20 after orderBy and filter apply.
            var gridData = MarketSecurityRepository.GetMarketsecurity().AsQueryable().ToGridModel(
                page,
                10,
                orderBy, string.Empty, filter);

            var dataSelectedToEx = gridData.Data.Cast<MarketSecurity>().ToList();

            var workbook = ExcelExport.GetExcel(dataSelectedToEx);

            // The bytes are sent as an .xls download with a fixed file name.
            return File(workbook.ToArray(), "application/vnd.ms-excel", "GridExcelExport.xls");
        }

        #endregion
    }
}
