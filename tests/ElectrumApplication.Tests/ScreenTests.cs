/*
 * Smoke tests that fetch each screen of the running site through Site.Get and check for fixed
 * markup. Site.Get already fails on any status other than OK.
 */
using System.Net;
using Xunit;

namespace ElectrumApplication.Tests
{
    public class ScreenTests
    {
        [Fact]
        public void LandingPageLinksToTheScreens()
        {
            // The empty path is the landing page, which shows the Setup With Tabs heading.
            string page = Site.Get("");
            Assert.Contains("<h2>Setup With Tabs</h2>", page);
            Assert.Contains("href=\"/Setup\"", page);
            Assert.Contains("href=\"/Home/Marketsecurity\"", page);
            Assert.Contains("href=\"/General/General\"", page);
        }

        [Theory]
        [InlineData("Setup/SetupWithTabs")]
        [InlineData("Setup/Marketsecurity1")]
        public void SetupTabsShowTheSetupModelsSecurities(string path)
        {
            // Both tab paths render the same heading and the three seeded securities.
            string page = Site.Get(path);
            Assert.Contains("<h2>Setup With Tabs</h2>", page);
            Assert.Contains("<td>Swap</td>", page);
            Assert.Contains("<td>single</td>", page);
            Assert.Contains("<td>double</td>", page);
        }

        [Theory]
        [InlineData("Home/Marketsecurity")]
        [InlineData("Setup/Marketsecurity")]
        [InlineData("Home/_Marketsecurity")]
        public void MarketSecuritiesShowResourceTextsAndHolidays(string path)
        {
            // The ajax-only path _Marketsecurity, fetched without the ajax header, is expected to
            // render the same HTML table as the full pages.
            string page = Site.Get(path);
            Assert.Contains("<th>Short Name</th><th>Description</th><th>Security Type</th>", page);
            Assert.Contains("<td>Swap</td>", page);
            Assert.Contains("<td>Commodity</td>", page);
            Assert.Contains("<td>London</td>", page);
            Assert.Contains("<td>Settlement-Payment</td>", page);
            // The Enum editor template selects the security's own type and posts member names.
            Assert.Contains("<option selected=\"selected\" value=\"Commodity\">Commodity</option>", page);
            Assert.Contains("<option value=\"Ccy\">Currency</option>", page);
        }

        [Fact]
        public void GeneralScreensAnswer()
        {
            Assert.Contains("href=\"/General/Base\"", Site.Get("General/General"));
            Assert.Contains("General Setup", Site.Get("General/List"));
            string page = Site.Get("General/Base");
            // Each select must begin with the enum's first member, posting the member name and
            // showing the resource text.
            Assert.Contains("<select id=\"BaseCcy\" name=\"BaseCcy\"><option value=\"Interest_Rate\">Interest Rate</option>", page);
            Assert.Contains("<select id=\"City\" name=\"City\"><option value=\"NYC\">New York</option>", page);
            // The ø in Tromsø is HTML-encoded as &#248; in the option text.
            Assert.Contains("<option value=\"TG\">Troms&#248;</option>", page);
        }

        [Fact]
        public void CloseAnswers()
        {
            Assert.Contains("<h2>Close</h2>", Site.Get("Home/Close"));
        }

        [Fact]
        public void UnknownCultureShowsTheErrorView()
        {
            // nb-NO is a known culture, so the landing page renders normally.
            Assert.Contains("<h2>Setup With Tabs</h2>", Site.Get("?culture=nb-NO"));
            Reply response = Site.Send("?culture=zz-Bad");
            Assert.Equal(HttpStatusCode.InternalServerError, response.Status);
            // An unknown culture name gives a 500 whose body holds the CultureNotFoundException
            // message.
            Assert.Contains("Culture name zz-Bad is not supported", response.Text);
        }
    }
}
