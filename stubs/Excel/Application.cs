// Stand-in for Excel's interop assembly (Microsoft.Office.Interop.Excel), backed by ClosedXML.
// Only the members DirectoryGate calls exist; workbooks are .xlsx files read and written by ClosedXML.
using System;
using System.Collections.Generic;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlPlatform { xlMacintosh = 1, xlWindows = 2, xlMSDOS = 3 }

    public enum XlSheetType { xlChart = -4109, xlDialogSheet = -4116, xlExcel4IntlMacroSheet = 4, xlExcel4MacroSheet = 3, xlWorksheet = -4167 }

    /// <summary>The Excel application: holds the open workbooks; never visible.</summary>
    public class ApplicationClass
    {
        public ApplicationClass() { Workbooks = new Workbooks(this); }

        public bool Visible { get; set; }

        public Workbooks Workbooks { get; private set; }

        /// <summary>Saves the active (last opened or added) workbook; a new one goes to BookN.xlsx in Documents.</summary>
        public void Save(object Filename)
        {
            WorkbookClass active = Workbooks.Active;
            if (active != null) active.SaveTo(Filename as string);
        }

        /// <summary>Closes every workbook still open, without saving.</summary>
        public void Quit()
        {
            foreach (WorkbookClass book in Workbooks.Books.ToArray()) book.Close(false, Type.Missing, Type.Missing);
        }
    }

    public class Workbooks
    {
        private readonly ApplicationClass m_App;
        internal readonly List<WorkbookClass> Books = new List<WorkbookClass>();

        internal Workbooks(ApplicationClass app) { m_App = app; }

        internal WorkbookClass Active { get { return Books.Count > 0 ? Books[Books.Count - 1] : null; } }

        public int Count { get { return Books.Count; } }

        /// <summary>A new workbook with Excel's default single sheet "Sheet1".</summary>
        public Workbook Add(object Template)
        {
            if (Template != null && !(Template is System.Reflection.Missing))
                throw new NotSupportedException("Workbooks.Add supports no template in this stand-in");
            XLWorkbook xl = new XLWorkbook();
            xl.AddWorksheet("Sheet1").SetTabActive().TabSelected = true;
            return Track(new WorkbookClass(this, xl, null));
        }

        /// <summary>Opens an existing .xlsx file; only Filename is used, the other arguments are ignored.</summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            string path = System.IO.Path.GetFullPath(Filename);
            return Track(new WorkbookClass(this, new XLWorkbook(path), path));
        }

        private WorkbookClass Track(WorkbookClass book) { Books.Add(book); return book; }
    }
}
