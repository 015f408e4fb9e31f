using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ElectrumApplication.Models;
using Telerik.Web.Mvc;
using Telerik.Web.Mvc.Extensions;
using ElectrumApplication.Data;
using ElectrumApplication.OfficeHelper;
using ElectrumApplication.Filters;
namespace ElectrumApplication.Controllers
{
    /// <summary>
    /// Home Controller
    /// </summary>
    public class HomeController : Controller
    {
        /// <summary>
        /// To select the data in the in the data list
        /// </summary>
        /// <returns> It Returns the model class which retrives data in the Database</returns>
        [CultureAwareAction]
        [HttpGet]
        public ActionResult Marketsecurity(bool? ajax)
        {
            // Security_Type is turned into a string so the view shows its name rather than an enum
            // value.
            return PartialView(MarketSecurityRepository.GetMarketsecurity().Select(x => new ViewModelMarketSecurity
            {
                Sec_Id=x.Sec_Id,
                Security_Type = x.Security_Type.ToString(),
                Short_Name = x.Short_Name,
                Sec_Type = x.Sec_Type,
                Description = x.Description
            }));
        }
        /// <summary>
        /// Binding the Gridmodel class with the List View
        /// </summary>
        [GridAction]
        public ActionResult _Marketsecurity()
        {
            // Ajax grid binding returns the stored entities unprojected.
            return View(new GridModel(MarketSecurityRepository.GetMarketsecurity()));
        }
        /// <summary>
        /// Update function to fill the data in the editable grid
        /// </summary>
        /// <param name="Sec_Id"> When the grid is clicked it is used as a filter</param>
        /// <returns> After Updated it returns a partial view of the grid</returns>
        [GridAction]
        [CultureAwareAction]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Update(int Sec_Id)
        {
            var gridRouteValue = this.GridRouteValues();
            // The culture from the query string, or "en-Us" when absent, is carried into the
            // redirect so the list reloads in the same culture.
            gridRouteValue.Add("culture", Request.QueryString["culture"] ?? "en-Us");
            try
            {
                // The stored entity is loaded first, so binding overwrites only posted fields and
                // the rest keep their saved values.
                MarketSecurity marketSecurity = MarketSecurityRepository.One(p => p.Sec_Id == Sec_Id);
                // If binding or validation fails, nothing is saved and the unchanged list is still
                // returned.
                if (TryUpdateModel(marketSecurity))
                {
                    MarketSecurityRepository.Update(marketSecurity,Sec_Id);
                }
            }
            catch (Exception) 
            {   
                // Any exception sends the user back to the full list page instead of the grid
                // partial.
                return RedirectToAction("Marketsecurity", gridRouteValue);
            }
            return PartialView(MarketSecurityRepository.GetMarketsecurity());
        }
        /// <summary>
        /// To insert the data in the model class and database through the editable grid part
        /// </summary>
        /// <returns>Returns a view list</returns>
        [GridAction]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Insert()
        {
            var gridRouteValue = this.GridRouteValues();
            gridRouteValue.Add("culture", Request.QueryString["culture"] ?? "en-Us");
            try
            {
                MarketSecurity marketsecurity = new MarketSecurity();
                if (TryUpdateModel(marketsecurity))
                {                   
                        MarketSecurityRepository.Insert(marketsecurity);
                }
            }
            catch (Exception)
            {
                return RedirectToAction("Marketsecurity", gridRouteValue);
            }
            // Success and failure both end at the list, so the response alone does not show
            // whether the insert happened.
            return RedirectToAction("Marketsecurity", gridRouteValue);
        }
        /// <summary>
        /// Holiday update request for a selected item of a secId in MarketSecurity; redirects back to the list
        /// </summary>
        /// <param name="MarktSec_Id"> Selected SecId</param>
        /// <returns>Returns RedirectToAction to the Action Result View</returns>
        [CultureAwareAction]
        public ActionResult UpdateHolidays(int MarktSec_Id)
        {
            var gridRouteValue = this.GridRouteValues();
            gridRouteValue.Add("culture", Request.QueryString["culture"] ?? "en-Us");
            try
            {
                // The holiday is built only from posted form values; MarktSec_Id picks which
                // security it belongs to.
                Holiday holidays = new Holiday();
                if (TryUpdateModel(holidays))
                {
                    HolidayRepository.Update(holidays, MarktSec_Id);
                }
            }
            catch (Exception)
            {
                return RedirectToAction("Marketsecurity", gridRouteValue);
            }
            return RedirectToAction("Marketsecurity", gridRouteValue);
        }
        /// <summary>
        /// To  insert Holidays for a selected item of a secId in MarketSecurity 
        /// </summary>
        /// <returns>Returns RedirectToAction to the Action Result View</returns>
        [CultureAwareAction]
        public ActionResult InsertHolidays(int SecId)
        {
            var gridRouteValue = this.GridRouteValues();
            gridRouteValue.Add("culture", Request.QueryString["culture"] ?? "en-Us");
            try
            {
                Holiday holidays = new Holiday();
                if (TryUpdateModel(holidays))
                {
                    HolidayRepository.Insert(holidays, SecId);
                }
            }
            catch (Exception)
            {
                return RedirectToAction("Marketsecurity", gridRouteValue);
            }
            return RedirectToAction("Marketsecurity", gridRouteValue);
        }
        /// <summary>
        /// To Export a page of the market security data in the Database to an Excel file
        /// </summary>
        [CultureAwareAction]
        public ActionResult ExportToExcel(int page, string orderBy, string filter)
        {
            // Page size is fixed at 10 and grouping is passed empty, so the file holds only the
            // requested page: page 3 gives rows 21 to 30 after sorting and filtering.
            GridModel model = MarketSecurityRepository.GetMarketsecurity().AsQueryable().ToGridModel(page, 10, orderBy, string.Empty, filter);
            // Data is cast back to MarketSecurity because the grid model was built from those
            // entities; any other item type throws here.
            List<MarketSecurity> securities = model.Data.Cast<MarketSecurity>().ToList();
            return File(ExcelExport.GetExcel<MarketSecurity>(securities).ToArray(), "application/vnd.ms-excel", "GridExcelExport.xls");
        }


        [CultureAwareAction]
        public ActionResult Close()
        {
            return View();
        }           
    }

    public class GeneralController : Controller
    {
        [CultureAwareAction]
        public ActionResult General()
        {
            return View();
        }
        [CultureAwareAction]
        public ActionResult Base()
        {
            // The views read these select lists through ViewBag keys Cur and City.
            ViewBag.Cur = ElectrumApplication.Helper.HtmlHelperExtension.EnumSelectListfor(typeof(SecurityType));
            ViewBag.City = ElectrumApplication.Helper.HtmlHelperExtension.EnumSelectListfor(typeof(CityName));
            return View();
        }
        [CultureAwareAction]
        public ActionResult List()
        {
            return View();
        }
    }



        
}
