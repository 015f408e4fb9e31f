/*
 * Checks the grid's ajax JSON and the Excel export of both controllers by requesting them from the
 * running site. Sheet reads an exported .xls with NPOI into a string array per row, so the asserts
 * can compare the header row and the data rows directly.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace ElectrumApplication.Tests
{
    public class GridTests
    {
        private static string[][] Sheet(string path)
        {
            // Every row from 0 to LastRowNum must exist and hold only string cells, or the read
            // below fails.
            Reply response = Site.Send(path);
            Assert.Equal(HttpStatusCode.OK, response.Status);
            Assert.Equal("application/vnd.ms-excel", response.ContentType);
            ISheet sheet = new HSSFWorkbook(new MemoryStream(response.Body)).GetSheetAt(0);
            return Enumerable.Range(0, sheet.LastRowNum + 1)
                .Select(i => sheet.GetRow(i).Cells.Select(c => c.StringCellValue).ToArray()).ToArray();
        }

        [Fact]
        public void AjaxGridGetsJsonOfOnePage()
        {
            // The filter keeps Sec_Id 1 to 3, sorts them by Short_Name descending and takes page 1
            // of 2 rows. Two names come back, while total counts all 3 filtered rows.
            string json = Site.Get("Home/_Marketsecurity?page=1&size=2&orderBy=Short_Name-desc&filter=Sec_Id~le~3", ajax: true);
            var names = Regex.Matches(json, "\"Short_Name\":\"(\\w+)\"").Cast<Match>().Select(m => m.Groups[1].Value);
            Assert.Equal(new[] { "Swap", "single" }, names);
            Assert.Contains("\"total\":3", json);
        }

        [Theory]
        [InlineData("Home")]
        [InlineData("Setup")]
        public void ExportGivesTranslatedHeadersAndDisplayNames(string controller)
        {
            // No size is given, so all three filtered rows are exported after the header row.
            string[][] rows = Sheet(controller + "/ExportToExcel?page=1&orderBy=Short_Name-asc&filter=Sec_Id~le~3");
            Assert.Equal(new[] { "SHORT NAME", "DESCRIPTION", "SECURITY TYPE" }, rows[0]);
            Assert.Equal(new[] { "double", "single", "Swap" }, rows.Skip(1).Select(r => r[0]));
            // The third column holds the resource texts of Security_Type, not the member names.
            Assert.Equal(new[] { "Interest Rate", "Currency", "Commodity" }, rows.Skip(1).Select(r => r[2]));
        }

        [Fact]
        public void CultureParameterSetsTheCultureTheExportUpperCasesIn()
        {
            string[][] rows = Sheet("Home/ExportToExcel?page=1&orderBy=Short_Name-asc&filter=Sec_Id~le~3&culture=tr-TR");
            // Turkish upper-cases i to a dotted capital I (U+0130), so this header shows that the
            // export upper-cased in tr-TR.
            Assert.Equal("DESCR\u0130PT\u0130ON", rows[0][1]);
        }
    }
}
