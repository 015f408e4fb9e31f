/*
 * Tests that post insert and update forms to the Home and Setup controllers and then read the
 * market security list back through Site to check that each change was stored or refused. Every
 * theory runs once per controller against the same running site, so both cases change the same
 * seeded securities. Later checks rest on that seed data: security 2 has the short name "single",
 * and securities 1 and 3 have holiday rows. Several tests count matching rows before and after a
 * post, so that rows left by earlier runs or by the other controller's case don't change the
 * result.
 */
using System;
using System.Net;
using Xunit;

namespace ElectrumApplication.Tests
{
    public class EditTests
    {
        /// <summary>
        /// Eight hex characters of a new GUID, made once per test run, are appended to every posted
        /// name so that a search for it can only find rows this run wrote.
        /// </summary>
        private static readonly string Unique = Guid.NewGuid().ToString("N").Substring(0, 8);

        [Theory]
        [InlineData("Home")]
        [InlineData("Setup")]
        public void InsertStoresAValidSecurityAndKeepsGridValues(string controller)
        {
            string name = controller + "Fwd" + Unique;
            // The page, orderBy and culture values in the query string must come back unchanged on
            // the redirect. Security_Type is posted as the member name Ccy, not as its text.
            Reply response = Site.Send(controller + "/Insert?page=2&orderBy=Short_Name-asc&culture=nb-NO",
                "Short_Name=" + name + "&Description=Forward&Security_Type=Ccy");
            // Site turns off automatic redirects, so the 302 and its Location header stay visible
            // here.
            Assert.Equal(HttpStatusCode.Found, response.Status);
            Assert.Equal("/" + controller + "/Marketsecurity?page=2&orderBy=Short_Name-asc&culture=nb-NO", response.Location);
            Assert.Contains("<td>" + name + "</td>", Site.Get(controller + "/Marketsecurity"));
        }

        [Theory]
        [InlineData("Home", true)]
        [InlineData("Setup", false)]
        public void InsertRefusesAMissingShortNameOrDescription(string controller, bool missingShortName)
        {
            string text = "Refused" + Unique;
            // The Home case leaves Short_Name empty and the Setup case leaves Description empty,
            // so each of the two required fields is refused on one controller.
            Reply response = Site.Send(controller + "/Insert", missingShortName
                ? "Short_Name=&Description=" + text + "&Security_Type=Ccy"
                : "Short_Name=" + text + "&Description=&Security_Type=Ccy");
            Assert.Equal(HttpStatusCode.Found, response.Status);
            // A refused insert is expected to redirect to the list with culture=en-Us, though this
            // request named no culture.
            Assert.Equal("/" + controller + "/Marketsecurity?culture=en-Us", response.Location);
            Assert.DoesNotContain(text, Site.Get(controller + "/Marketsecurity"));
        }

        [Theory]
        [InlineData("Home")]
        [InlineData("Setup")]
        public void UpdateReplacesTheValuesOfThatSecurity(string controller)
        {
            string description = controller + "Spot" + Unique;
            // Update answers with the list page itself, and Text is read without checking the
            // status.
            string list = Site.Send(controller + "/Update?Sec_Id=2", "Description=" + description).Text;
            Assert.Contains("<td>" + description + "</td>", list);
            // The new description must appear exactly once as an input value, in the edit form of
            // security 2 and in no other form.
            Assert.Equal(1, Site.Count(list, "value=\"" + description + "\""));
            Assert.Contains("<td>" + description + "</td>", Site.Security(controller, 2));
            // Only Description was posted, so security 2 keeps its short name "single".
            Assert.Contains("<td>single</td>", Site.Get(controller + "/Marketsecurity"));

            // This update has an empty Short_Name, so it is refused: security 2 keeps "single" and
            // gets none of the posted description.
            Site.Send(controller + "/Update?Sec_Id=2", "Short_Name=&Description=Refused" + Unique);
            Assert.Contains("<td>single</td>", Site.Security(controller, 2));
            Assert.DoesNotContain("Refused" + Unique, Site.Security(controller, 2));

            Reply unknown = Site.Send(controller + "/Update?Sec_Id=999", "Description=x");
            Assert.Equal(HttpStatusCode.Found, unknown.Status);
            // StartsWith is used because grid values may follow the path in the Location header.
            Assert.StartsWith("/" + controller + "/Marketsecurity", unknown.Location);
        }

        [Theory]
        [InlineData("Home")]
        [InlineData("Setup")]
        public void InsertHolidaysStoresAHolidayForThatSecurity(string controller)
        {
            // The post sends the member name OSL, and the list shows it as Oslo. Counting before
            // and after makes the test hold however many Oslo rows are already there.
            int before = Site.Count(Site.Security(controller, 3), "<td>Oslo</td>");
            Reply response = Site.Send(controller + "/InsertHolidays?SecId=3", "City_Name=OSL&Holiday_Type=Pmt");
            Assert.Equal(HttpStatusCode.Found, response.Status);
            Assert.Equal(before + 1, Site.Count(Site.Security(controller, 3), "<td>Oslo</td>"));
        }

        [Theory]
        [InlineData("Home")]
        [InlineData("Setup")]
        public void UpdateHolidaysChangesTheCityOfThatHoliday(string controller)
        {
            // This insert makes sure security 1 has a holiday. The later asserts expect the last
            // hidden holiday id in its section to belong to a Test City row.
            Site.Send(controller + "/InsertHolidays?SecId=1", "City_Name=NP&Holiday_Type=Pmt");
            string security = Site.Security(controller, 1);
            int testCities = Site.Count(security, "<td>Test City</td>"), stockholms = Site.Count(security, "<td>Stockholm</td>");
            string key = "name=\"Holidays_marketSecurityId\" type=\"hidden\" value=\"";
            // The id starts right after the last hidden-field key and ends at the next quote. For
            // example, in …value="17" the id is "17".
            int at = security.LastIndexOf(key, StringComparison.Ordinal) + key.Length;
            string id = security.Substring(at, security.IndexOf('"', at) - at);

            // The update names the security in the query (MarktSec_Id) and the holiday in the
            // form. Moving it from Test City to STO should lower the Test City count by one and
            // raise the Stockholm count by one.
            Reply response = Site.Send(controller + "/UpdateHolidays?MarktSec_Id=1", "Holidays_marketSecurityId=" + id + "&City_Name=STO&Holiday_Type=Calc");
            Assert.Equal(HttpStatusCode.Found, response.Status);
            security = Site.Security(controller, 1);
            Assert.Equal(testCities - 1, Site.Count(security, "<td>Test City</td>"));
            Assert.Equal(stockholms + 1, Site.Count(security, "<td>Stockholm</td>"));
        }
    }
}
