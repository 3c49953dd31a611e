/*
 * Tests the Queries page and the ActiveDirectoryDO search calls behind it, against the database
 * that StandIns.Connect prepares and the directory at StandIns.Domain. Each test instance
 * reconnects and calls ExcelTests.NewProgramRun in its constructor. The UI tests drive QueryForm
 * through Ui.Run and then inspect the workbook, the HTML report and the not-found file. They find
 * those files by reading back the program's opened-files log, named by DIRECTORYGATE_OPENED.
 * Search calls SearchUserInActiveDirectory directly on a fresh Excel file, reads back the column
 * headers written there, and checks that their count matches the number of cells in the returned
 * HTML.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using OutputToExcel;
using Xunit;
using AD = ActiveDirectoryDO.ActiveDirectoryDO;

namespace DirectoryGate.Tests
{
    /// <summary>The Queries Page: searching the directory into Excel and HTML.</summary>
    public class QueryTests
    {
        public QueryTests() { StandIns.Connect(); ExcelTests.NewProgramRun(); }

        /// <summary>
        /// Returns every line of the opened-files log, or an empty list when the variable is unset
        /// or the file is missing; callers take the count first and then Skip that many lines to
        /// keep only this test's entries.
        /// </summary>
        static List<string> Opened()
        {
            string log = Environment.GetEnvironmentVariable("DIRECTORYGATE_OPENED");
            return File.Exists(log) ? File.ReadAllLines(log).ToList() : new List<string>();
        }

        [Fact]
        public void SpecificUsersGoToTheWorkbookTheReportAndTheNotFoundLog()
        {
            bool fields = false;
            // Looks dana up once before the page runs; the fields flag passed by reference is not
            // checked afterwards.
            AD.RetrieveActiveDirectoryUserFields(StandIns.Domain, new List<string> { "dana" }, ref fields);
            // The input workbook lists three logon names, and the last one is expected to be
            // missing from the directory.
            string path = ExcelTests.Workbook(ExcelTests.Rows("dana", "rina", "ghost"));
            int opened = Opened().Count;
            var seen = Ui.Run(() =>
            {
                MainForm main = new MainForm();
                var query = QueryForm.CreateInstance(main, StandIns.Domains());
                query.Show();
                Ui.Get<ComboBox>(query, "m_DomainCmbBox").SelectedItem = StandIns.Domain;
                Ui.Get<RadioButton>(query, "m_UserSelectionQueryRB").Checked = true;
                Ui.Get<RadioButton>(query, "m_SpesificDataSearchRB").Checked = true;
                Ui.Get<TextBox>(query, "m_InPathTB").Text = path;
                Ui.Get<ComboBox>(query, "m_CompareFieldsCmbBox").SelectedItem = "sAMAccountName";
                // This is the collection the page reads when it executes, so adding to it stands
                // for the choice made in Fields Selection.
                StringCollection properties = Ui.Get<StringCollection>(query, "m_SelectedProperties");
                properties.AddRange(new[] { "displayName", "mail", "memberOf" });
                // A date field picked in Fields Selection and then dropped leaves no date filter behind.
                properties.Add("whenCreated");
                // Each click refreshes the page from the current properties; the second click,
                // after whenCreated is removed, must drop the date filter that was checked in
                // between.
                Ui.Call(query, "m_DynamicFieldForm_MouseClick", null, null);
                Ui.Get<CheckBox>(query, "m_SetDatesSelectCB").Checked = true;
                properties.Remove("whenCreated");
                Ui.Call(query, "m_DynamicFieldForm_MouseClick", null, null);
                Ui.Get<CheckBox>(query, "m_HTMLReport").Checked = true;
                Ui.Click(query, "m_ExecuteBtn_Click");
                Ui.Click(query, "m_ExitBtn_Click");
            }, f => StandIns.AnswerDatabaseDialog(f, false));
            using (var book = new XLWorkbook(path))
            {
                // Results go to a sheet whose name begins with RESULTS_, with one column for each
                // user found.
                var results = book.Worksheets.Single(w => w.Name.StartsWith("RESULTS_"));
                Assert.Equal("dana", results.Cell(1, 1).GetString());
                Assert.Equal("rina", results.Cell(1, 2).GetString());
                // ghost gets no column.
                Assert.True(results.Cell(1, 3).IsEmpty());
                var dana = results.Column(1).CellsUsed().Select(c => c.GetString()).ToList();
                Assert.Contains("Dana Levi", dana);
                Assert.Contains("Admins", dana);
                Assert.True(results.Cell(2, 1).Style.Font.Bold);
            }
            var now = Opened().Skip(opened).ToList();
            // The report line is "IEXPLORE.EXE " followed by the path; Substring(13) drops that
            // 13-character prefix, and for notepad.exe below the prefix is 12.
            string report = now.Single(l => l.StartsWith("IEXPLORE.EXE ")).Substring(13);
            Assert.Contains("Resources/HTML/", report);
            Assert.Contains("Dana Levi", File.ReadAllText(report));
            string notFound = now.Single(l => l.StartsWith("notepad.exe ")).Substring(12);
            Assert.Contains("ghost", File.ReadAllLines(notFound));
        }

        [Fact]
        public void GroupQueryWritesTheGroupNames()
        {
            // A group query with no input workbook writes a new Book*.xlsx into My Documents, and
            // the files present before the run are excluded to find that one.
            string documents = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            Directory.CreateDirectory(documents);
            var before = Directory.GetFiles(documents, "Book*.xlsx");
            Ui.Run(() =>
            {
                var query = QueryForm.CreateInstance(new MainForm(), StandIns.Domains());
                query.Show();
                Ui.Get<ComboBox>(query, "m_DomainCmbBox").SelectedItem = StandIns.Domain;
                Ui.Get<RadioButton>(query, "m_GroupSelectionQueryRB").Checked = true;
                Ui.Get<RadioButton>(query, "m_AllDirectorySearchRB").Checked = true;
                Ui.Get<CheckBox>(query, "m_GroupNameCB").Checked = true;
                Ui.Click(query, "m_ExecuteBtn_Click");
                Ui.Click(query, "m_ExitBtn_Click");
            }, f => StandIns.AnswerDatabaseDialog(f, false));
            using (var book = new XLWorkbook(Directory.GetFiles(documents, "Book*.xlsx").Except(before).Single()))
            {
                // In the column headed Sales, Sales must appear again below the header.
                var sales = book.Worksheet(1).Row(1).CellsUsed().Single(c => c.GetString() == "Sales").WorksheetColumn();
                Assert.Contains("Sales", sales.CellsUsed().Skip(1).Select(c => c.GetString()));
            }
        }

        /// <summary>
        /// radio picks the object kind (1 searches groups and 2 users in the tests below), compared
        /// names the field to match, and partial allows matching part of the value.
        /// </summary>
        static List<string> Search(string name, int radio, string compared, bool partial, StringCollection properties, ref List<string> notFound,
                                   string datesField = null, DateTime from = default(DateTime), DateTime to = default(DateTime))
        {
            var columns = new List<string>();
            // counter starts at 1 and is advanced for each column written, so counter - 1 entries
            // were found.
            int counter = 1;
            var unformatted = new List<string> { "accountExpires", "pwdLastSet" };
            OutpuToExcel.CreateNewExcelFile();
            string html = AD.SearchUserInActiveDirectory(ref counter, StandIns.Domain, name, properties, radio, compared, partial,
                                                         datesField != null, ref notFound, unformatted, ref datesField, to, from);
            // Counts cell tags by the length removed: two 15-character tags shrink the HTML by 30,
            // giving 2, which must equal counter - 1.
            Assert.Equal(counter - 1, (html.Length - html.Replace("<td valign=top>", "").Length) / "<td valign=top>".Length);
            for (int i = 1; i < counter; i++)
            {
                // Reads the first sheet's header row, cells 1 through counter - 1.
                columns.Add(((Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel.Worksheet)OutpuToExcel.InputWorkBook.Worksheets[1]).Cells[1, i]).Value2.ToString());
            }
            // Closed without saving, so each call starts from a new file.
            OutpuToExcel.InputWorkBook.Close(false, Type.Missing, Type.Missing);
            return columns;
        }

        [Fact]
        public void PartialDataFindsByPartOfTheName()
        {
            var notFound = new List<string>();
            var props = new StringCollection { "mail" };
            // A partial search for oss finds yossi; an exact search finds nothing and adds the
            // searched text oss to notFound.
            Assert.Equal(new[] { "yossi" }, Search("oss", 2, "Logon Name", true, props, ref notFound));
            Assert.Empty(Search("oss", 2, "Logon Name", false, props, ref notFound));
            Assert.Equal(new[] { "oss" }, notFound);
            Assert.Equal(new[] { "rina" }, Search("Mizrahi", 2, "Last Name", false, props, ref notFound));
            // radio 1 with a partial al finds the Sales group.
            Assert.Equal(new[] { "Sales" }, Search("al", 1, null, true, new StringCollection { "member" }, ref notFound));
        }

        [Fact]
        public void DatesRangeKeepsOnlyTheAccountsInside()
        {
            var notFound = new List<string>();
            var props = new StringCollection { "whenCreated" };
            // Generalized time: dana was created in 2020, rina in 2022.
            Assert.Empty(Search("dana", 2, "Logon Name", false, props, ref notFound, "whenCreated", new DateTime(2021, 1, 1), new DateTime(2023, 1, 1)));
            // Only rina's creation time falls in the 2021 to 2023 window; dana's does not, so that
            // search writes no column.
            Assert.Equal(new[] { "rina" }, Search("rina", 2, "Logon Name", false, props, ref notFound, "whenCreated", new DateTime(2021, 1, 1), new DateTime(2023, 1, 1)));
            // A Windows file time.
            AD.SetADAccountExpirationDate(StandIns.Domain, new DateTime(2031, 3, 1), new List<string> { "avi" });
            // avi's expiry, set to 2031-03-01 just above, lies inside the 2031 window and outside
            // the 2032 one.
            Assert.Equal(new[] { "avi" }, Search("avi", 2, "Logon Name", false, props, ref notFound, "accountExpires", new DateTime(2031, 1, 1), new DateTime(2032, 1, 1)));
            Assert.Empty(Search("avi", 2, "Logon Name", false, props, ref notFound, "accountExpires", new DateTime(2032, 1, 1), new DateTime(2033, 1, 1)));
            // Accounts dropped by the date range are not added to notFound.
            Assert.Empty(notFound);
        }

        [Fact]
        public void WholeDirectoryFindsEveryUserAndEveryGroup()
        {
            var users = new List<string>();
            // FindAll with 2 collects users and with 1 collects groups, filling the list passed by
            // reference.
            AD.FindAll(StandIns.Domain, 2, ref users);
            Assert.Contains("dana", users);
            Assert.Contains("yossi", users);
            Assert.DoesNotContain("Sales", users);
            var groups = new List<string>();
            AD.FindAll(StandIns.Domain, 1, ref groups);
            Assert.Contains("Sales", groups);
            Assert.Contains("Marketing", groups);
            Assert.DoesNotContain("dana", groups);
        }

        [Fact]
        public void UnreachableDirectoryIsNotedOnce()
        {
            var notFound = new List<string>();
            int counter = 1;
            string field = null;
            // Two searches against an address with no directory still add code 1008 to notFound
            // only once, and that code is kept in the query error list.
            for (int i = 0; i < 2; i++)
            {
                AD.SearchUserInActiveDirectory(ref counter, "127.0.0.2", "dana", new StringCollection(), 2, null, false, false, ref notFound, new List<string>(), ref field, DateTime.Now, DateTime.Now);
            }
            Assert.Equal(new[] { "1008" }, notFound);
            Assert.Contains("1008", HandleError.GetQueryComponenetErrorList);
        }

        [Fact]
        public void QueryPageRejectsHarmlessMistakes()
        {
            var seen = Ui.Run(() =>
            {
                MainForm main = new MainForm();
                var query = QueryForm.CreateInstance(main, StandIns.Domains());
                query.Show();
                Ui.Get<RadioButton>(query, "m_UserSelectionQueryRB").Checked = true;
                Ui.Get<RadioButton>(query, "m_SpesificDataSearchRB").Checked = true;
                Ui.Get<ComboBox>(query, "m_DomainCmbBox").SelectedItem = StandIns.Domain;
                Ui.Get<ComboBox>(query, "m_CompareFieldsCmbBox").SelectedIndex = 0;
                // The first Execute has an empty input path.
                Ui.Get<TextBox>(query, "m_InPathTB").Text = "";
                Ui.Click(query, "m_ExecuteBtn_Click");
                Ui.Get<TextBox>(query, "m_InPathTB").Text = "accounts.xlsx";
                // The second Execute has no compare field selected.
                Ui.Get<ComboBox>(query, "m_CompareFieldsCmbBox").SelectedItem = null;
                Ui.Click(query, "m_ExecuteBtn_Click");
                Ui.Get<ComboBox>(query, "m_CompareFieldsCmbBox").SelectedIndex = 0;
                // The dates checkbox is made visible by force, so the third Execute checks a
                // reversed range, from 2024-01-02 to 2024-01-01.
                Ui.Get<CheckBox>(query, "m_SetDatesSelectCB").Visible = true;
                Ui.Get<CheckBox>(query, "m_SetDatesSelectCB").Checked = true;
                Ui.Get<DateTimePicker>(query, "m_FromDatePicker").Value = new DateTime(2024, 1, 2);
                Ui.Get<DateTimePicker>(query, "m_ToDatePicker").Value = new DateTime(2024, 1, 1);
                Ui.Click(query, "m_ExecuteBtn_Click");
                Ui.Click(query, "m_ExitBtn_Click");
            }, f => StandIns.AnswerDatabaseDialog(f, false));
            // The codes read from seen, with the 2002 messages left out, must be 1001, 1022 and
            // 1023, in that order.
            Assert.Equal(new[] { "1001", "1022", "1023" }, DirectoryTests.Codes(seen).Where(c => c != "2002"));
        }
    }
}
