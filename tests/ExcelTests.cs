/*
 * Checks OutpuToExcel reading login lists from a workbook's DATA sheet and writing results to
 * numbered RESULTS_n sheets. Each workbook is built with ClosedXML and read back the same way.
 * Before every test the constructor calls StandIns.Connect and resets OutpuToExcel's static sheet
 * counter by reflection. As a result, each test expects RESULTS_0 unless the workbook already
 * holds results sheets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using ClosedXML.Excel;
using OutputToExcel;
using Xunit;

namespace DirectoryGate.Tests
{
    /// <summary>Reading account lists from workbooks and writing results, through OutpuToExcel.</summary>
    public class ExcelTests
    {
        /// <summary>A workbook made for the run: a DATA sheet with these rows (when given) and other sheets.</summary>
        public static string Workbook(string[][] data, params string[] otherSheets)
        {
            // A fresh name in the temp folder on each call, so no two tests share a file.
            string path = Path.Combine(Path.GetTempPath(), "dg_" + Guid.NewGuid().ToString("N") + ".xlsx");
            using (var book = new XLWorkbook())
            {
                // Other sheets are added first, so DATA comes after them in the workbook.
                foreach (string name in otherSheets) { book.AddWorksheet(name); }
                if (data != null)
                {
                    var sheet = book.AddWorksheet("DATA");
                    for (int r = 0; r < data.Length; r++)
                    {
                        for (int c = 0; c < data[r].Length; c++) { sheet.Cell(r + 1, c + 1).Value = data[r][c]; }
                    }
                }
                book.SaveAs(path);
            }
            return path;
        }

        /// <summary>
        /// One row per login, each in column A: Rows("dana", "rina") gives {{"dana"}, {"rina"}}.
        /// </summary>
        public static string[][] Rows(params string[] logins) { return logins.Select(l => new[] { l }).ToArray(); }

        /// <summary>OutpuToExcel numbers results sheets from a counter that lives as long as the program.</summary>
        public static void NewProgramRun()
        {
            // Finds the private static field m_ResultSheetCounter by its name; if that field is
            // renamed, GetField returns null and this line throws.
            typeof(OutpuToExcel).GetField("m_ResultSheetCounter", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
        }

        public ExcelTests() { StandIns.Connect(); NewProgramRun(); }

        [Fact]
        public void ConnectReadsTheLoginsAndWriteMarksHeadingsBold()
        {
            string path = Workbook(Rows("dana", "rina", "12345"));
            var logins = new List<string>();
            Assert.Empty(Ui.Run(() => OutpuToExcel.ConnectExcelFile(path, ref logins)));
            Assert.Equal(new[] { "dana", "rina", "12345" }, logins);
            // The heading wrapped in asterisks is expected in bold in A2, under the login in A1.
            // The group DN is expected to come out as its name, Admins, in A4.
            OutpuToExcel.WriteToExcel(new List<string> { "***** mail *****", "dana@localhost", "cn=Admins,ou=Groups,dc=localhost" }, "dana", 1);
            OutpuToExcel.CloseNewExcelFile();
            using (var book = new XLWorkbook(path))
            {
                var results = book.Worksheet("RESULTS_0");
                Assert.Equal("dana", results.Cell(1, 1).GetString());
                Assert.True(results.Cell(2, 1).Style.Font.Bold);
                Assert.Equal("dana@localhost", results.Cell(3, 1).GetString());
                Assert.False(results.Cell(3, 1).Style.Font.Bold);
                Assert.Equal("Admins", results.Cell(4, 1).GetString());
                Assert.True(book.Worksheets.Contains("DATA"));
            }
        }

        [Fact]
        public void NewResultsSheetIsNumberedPastTheHighest()
        {
            // Existing RESULTS_0 and RESULTS_3 make the new sheet RESULTS_4, one past the highest,
            // not the first free number.
            string path = Workbook(Rows("dana"), "RESULTS_0", "RESULTS_3");
            var logins = new List<string>();
            Ui.Run(() => OutpuToExcel.ConnectExcelFile(path, ref logins));
            // The sheet is looked for after reopening the file, so StopProcess must leave the
            // workbook saved.
            OutpuToExcel.StopProcess();
            using (var book = new XLWorkbook(path))
            {
                Assert.True(book.Worksheets.Contains("RESULTS_4"));
            }
        }

        [Fact]
        public void WorkbookWithoutDataSheetGivesItsErrorAndNoLogins()
        {
            // The workbook holds only Sheet1 and no DATA sheet.
            string path = Workbook(null, "Sheet1");
            var logins = new List<string>();
            var seen = Ui.Run(() => OutpuToExcel.ConnectExcelFile(path, ref logins));
            Assert.StartsWith("ERROR: ERROR CODE 1003 - ", seen.First());
            Assert.Empty(logins);
        }

        [Fact]
        public void NewWorkbookIsSavedWithOnlyItsResultsSheet()
        {
            string documents = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            Directory.CreateDirectory(documents);
            // Book*.xlsx files present before the run are noted, so Except leaves only the file
            // this test created; Single fails if there are none or several.
            var before = Directory.GetFiles(documents, "Book*.xlsx");
            OutpuToExcel.CreateNewExcelFile();
            OutpuToExcel.WriteToExcel(new List<string> { "x" }, "dana", 1);
            OutpuToExcel.CloseNewExcelFile();
            string book = Directory.GetFiles(documents, "Book*.xlsx").Except(before).Single();
            using (var read = new XLWorkbook(book))
            {
                // The new workbook must hold only RESULTS_0, named from the reset counter, with
                // the login in A1.
                Assert.Equal(new[] { "RESULTS_0" }, read.Worksheets.Select(w => w.Name));
                Assert.Equal("dana", read.Worksheet(1).Cell(1, 1).GetString());
            }
        }
    }
}
