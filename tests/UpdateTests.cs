using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using AD = ActiveDirectoryDO.ActiveDirectoryDO;

namespace DirectoryGate.Tests
{
    /// <summary>Update User Details, through its page against the stand-ins.</summary>
    public class UpdateTests
    {
        public UpdateTests()
        {
            StandIns.Connect();
            ExcelTests.NewProgramRun();
            bool fields = false;
            AD.RetrieveActiveDirectoryUserFields(StandIns.Domain, new List<string> { "dana" }, ref fields);
        }

        /// <summary>Runs the page once in the given mode (1 typed user ... 4 all from the file).</summary>
        static List<string> Update(int mode, string user, string file, string property, string value)
        {
            return Ui.Run(() =>
            {
                MainForm main = new MainForm();
                var sub = UpdateSubMenu.CreateInstance(main, StandIns.Domains());
                var form = UpdateUserDetailsForm.CreateInstance(sub, StandIns.Domains());
                // The array order matches the mode numbers: mode 1 checks m_UpdateSpecificUser and
                // mode 4 checks m_AllFromFileRB. A mode outside 1 to 4 throws
                // IndexOutOfRangeException on the next line.
                string[] buttons = { "m_UpdateSpecificUser", "m_UsersFromFileRB", "m_UsersDataFromFileRB", "m_AllFromFileRB" };
                Ui.Get<RadioButton>(form, buttons[mode - 1]).Checked = true;
                Ui.Get<ComboBox>(form, "m_DomainCmbBox").SelectedItem = StandIns.Domain;
                Ui.Get<TextBox>(form, "m_UpdateUserTB").Text = user;
                Ui.Get<TextBox>(form, "m_InPathTB").Text = file;
                Ui.Get<ComboBox>(form, "m_PropertiesCmbBox").SelectedItem = property;
                Ui.Get<TextBox>(form, "m_NewValueTB").Text = value;
                // Execute is clicked while the form is still open. The exits then close the update
                // form first and the submenu second.
                Ui.Click(form, "m_ExecuteBtn_Click");
                Ui.Click(form, "m_ExitBtn_Click");
                Ui.Click(sub, "m_ExitBtn_Click");
            }, f => StandIns.AnswerDatabaseDialog(f, false));
        }

        [Fact]
        public void TypedUserGetsTheValueAndTheOldOneIsLogged()
        {
            string old = DirectoryTests.Read("dana", "description").Single();
            // Six hex characters of a new GUID give a value that differs on each run, so the next
            // assert cannot pass on a value left from an earlier run.
            string value = "Desk " + Guid.NewGuid().ToString("N").Substring(0, 6);
            Update(1, "dana", "", "description", value);
            Assert.Equal(value, DirectoryTests.Read("dana", "description").Single());
            Assert.Contains(Directory.GetFiles(StandIns.Logs, "UserUpdate_OLD_VALUES_LOG_*.txt"),
                            p => File.ReadAllText(p).Contains("dana (UserName) - description (Field Name) - " + old + " (OLD VALUE)."));
        }

        [Fact]
        public void UsersFromFileGetTheTypedValueAndTheUnknownIsLogged()
        {
            string path = ExcelTests.Workbook(ExcelTests.Rows("yossi", "ghost2", "avi"));
            Update(2, "", path, "title", "Team Lead");
            Assert.Equal("Team Lead", DirectoryTests.Read("yossi", "title").Single());
            Assert.Equal("Team Lead", DirectoryTests.Read("avi", "title").Single());
            // The file named by DIRECTORYGATE_OPENED holds lines for opened files. The last
            // notepad.exe line naming a UserUpdate_ file gives the log path once the 12-character
            // "notepad.exe " prefix is cut off.
            string log = File.ReadAllLines(Environment.GetEnvironmentVariable("DIRECTORYGATE_OPENED"))
                             .Last(l => l.StartsWith("notepad.exe ") && l.Contains("UserUpdate_")).Substring(12);
            Assert.Contains("ghost2", File.ReadAllLines(log));
        }

        [Fact]
        public void ValuesAndPropertiesFromTheFile()
        {
            string values = ExcelTests.Workbook(new[] { new[] { "yossi", "Floor 3" }, new[] { "rina", "Floor 4" } });
            // Mode 3 reads user and value pairs from the file, so the property still comes from
            // the combo box and the typed value stays empty.
            Update(3, "", values, "description", "");
            Assert.Equal("Floor 3", DirectoryTests.Read("yossi", "description").Single());
            Assert.Equal("Floor 4", DirectoryTests.Read("rina", "description").Single());
            string all = ExcelTests.Workbook(new[] { new[] { "yossi", "mail", "y@example.com" }, new[] { "rina", "telephoneNumber", "555-0100" } });
            // Mode 4 reads user, property and value from each row, so no property is selected.
            Update(4, "", all, null, "");
            Assert.Equal("y@example.com", DirectoryTests.Read("yossi", "mail").Single());
            Assert.Equal("555-0100", DirectoryTests.Read("rina", "telephoneNumber").Single());
        }

        [Fact]
        public void MissingInputGivesItsMessage()
        {
            // An empty new value gives 1016, a missing property gives 1017 and an empty user name
            // gives 1015.
            Assert.Equal(new[] { "1016" }, DirectoryTests.Codes(Update(1, "dana", "", "description", "")));
            Assert.Equal(new[] { "1017" }, DirectoryTests.Codes(Update(1, "dana", "", null, "x")));
            Assert.Equal(new[] { "1015" }, DirectoryTests.Codes(Update(1, "", "", "description", "x")));
            // A file path left from another mode is no user name.
            Assert.Equal(new[] { "1015" }, DirectoryTests.Codes(Update(1, "", ExcelTests.Workbook(ExcelTests.Rows("dana")), "description", "x")));
        }
    }
}
