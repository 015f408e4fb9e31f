// Stand-in for Telerik.Web.Mvc's grid model and grid action filter (no registry serves the real
// package); written from what HomeController and SetupController call.
using System.Collections;
using System.Linq;
using System.Web.Mvc;
using Telerik.Web.Mvc.Extensions;

namespace Telerik.Web.Mvc
{
    /// <summary>
    /// The rows of one grid page and the number of rows before paging.
    /// </summary>
    public class GridModel
    {
        public GridModel()
        {
        }

        public GridModel(IEnumerable data)
        {
            Data = data;
            Total = data.Cast<object>().Count();
        }

        public IEnumerable Data { get; set; }

        public int Total { get; set; }
    }

    /// <summary>
    /// On an ajax request, turns the action's view model (a GridModel or a list) into JSON of its
    /// rows and total, paged, sorted and filtered by the request's grid values. Other requests and
    /// results are left alone.
    /// </summary>
    public class GridActionAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuted(ActionExecutedContext filterContext)
        {
            var view = filterContext.Result as ViewResultBase;
            if (view == null || !filterContext.HttpContext.Request.IsAjaxRequest())
            {
                return;
            }
            var grid = view.ViewData.Model as GridModel;
            var rows = grid != null ? grid.Data : view.ViewData.Model as IEnumerable;
            if (rows == null)
            {
                return;
            }
            var request = filterContext.HttpContext.Request;
            int page, size;
            int.TryParse(request["page"], out page);
            int.TryParse(request["size"], out size);
            grid = rows.AsQueryable().ToGridModel(page, size, request["orderBy"], request["groupBy"], request["filter"]);
            filterContext.Result = new JsonResult
            {
                Data = new { data = grid.Data, total = grid.Total },
                JsonRequestBehavior = JsonRequestBehavior.AllowGet
            };
        }
    }
}
