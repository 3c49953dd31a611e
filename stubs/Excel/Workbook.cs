// Stand-in for Excel's interop assembly (Microsoft.Office.Interop.Excel), backed by ClosedXML.
// Workbook and its Sheets collection wrap a ClosedXML XLWorkbook.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public interface _Workbook
    {
        Sheets Sheets { get; }
        Sheets Worksheets { get; }
        void Close(object SaveChanges, object Filename, object RouteWorkbook);
    }

    public interface Workbook : _Workbook { }

    public class WorkbookClass : Workbook
    {
        private readonly Workbooks m_Owner;
        private string m_Path; // null until first saved
        internal readonly XLWorkbook Xl;

        internal WorkbookClass(Workbooks owner, XLWorkbook xl, string path)
        {
            m_Owner = owner; Xl = xl; m_Path = path;
        }

        internal bool IsClosed { get { return !m_Owner.Books.Contains(this); } }

        public Sheets Sheets { get { return Worksheets; } }

        public Sheets Worksheets
        {
            get
            {
                if (IsClosed) throw new InvalidComObjectException("The workbook is closed.");
                return new Sheets(this);
            }
        }

        /// <summary>SaveChanges true saves (to Filename if given, else its own path, else BookN.xlsx in Documents).</summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            if (IsClosed) throw new InvalidComObjectException("The workbook is closed.");
            if (SaveChanges is bool && (bool)SaveChanges) SaveTo(Filename as string);
            m_Owner.Books.Remove(this);
            Xl.Dispose();
        }

        internal void SaveTo(string fileName)
        {
            if (!string.IsNullOrEmpty(fileName)) m_Path = Path.GetFullPath(fileName);
            if (m_Path == null) m_Path = NextBookPath();
            Xl.SaveAs(m_Path);
        }

        // Excel's default for a workbook never saved: Documents\BookN.xlsx, N the first free number.
        private static string NextBookPath()
        {
            string dir = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            if (string.IsNullOrEmpty(dir)) dir = Directory.GetCurrentDirectory();
            Directory.CreateDirectory(dir);
            for (int n = 1; ; n++)
            {
                string path = Path.Combine(dir, "Book" + n + ".xlsx");
                if (!File.Exists(path)) return path;
            }
        }
    }

    /// <summary>The sheets of a workbook, 1-based, by position or by name.</summary>
    public class Sheets : IEnumerable
    {
        private readonly WorkbookClass m_Book;

        internal Sheets(WorkbookClass book) { m_Book = book; }

        public int Count { get { return m_Book.Xl.Worksheets.Count; } }

        /// <summary>A Worksheet by 1-based position or by name; throws like Excel when there is none.</summary>
        public object this[object Index]
        {
            get
            {
                IXLWorksheet ws;
                string name = Index as string;
                if (name != null)
                    ws = m_Book.Xl.Worksheets.FirstOrDefault(w => string.Equals(w.Name, name, StringComparison.OrdinalIgnoreCase));
                else
                {
                    int pos = Convert.ToInt32(Index);
                    ws = pos >= 1 && pos <= Count ? m_Book.Xl.Worksheet(pos) : null;
                }
                if (ws == null) throw new COMException("Invalid index. (Exception from HRESULT: 0x8002000B (DISP_E_BADINDEX))", unchecked((int)0x8002000B));
                return new WorksheetClass(m_Book, ws);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return m_Book.Xl.Worksheets.Select(ws => (object)new WorksheetClass(m_Book, ws)).ToList().GetEnumerator();
        }

        /// <summary>Adds Count new worksheets "SheetN" before Before, after After, or else before the
        /// active sheet, as Excel does; the last one added becomes active and is returned.</summary>
        public object Add(object Before, object After, object Count, object Type)
        {
            XLWorkbook xl = m_Book.Xl;
            int pos;
            if (Before is WorksheetClass) pos = ((WorksheetClass)Before).Xl.Position;
            else if (After is WorksheetClass) pos = ((WorksheetClass)After).Xl.Position + 1;
            else
            {
                IXLWorksheet active = xl.Worksheets.FirstOrDefault(w => w.TabActive);
                pos = active != null ? active.Position : 1;
            }
            int count = Count is IConvertible ? Convert.ToInt32(Count) : 1;
            IXLWorksheet added = null;
            for (int i = 0; i < count; i++)
            {
                int n = 1;
                while (xl.Worksheets.Any(w => string.Equals(w.Name, "Sheet" + n, StringComparison.OrdinalIgnoreCase))) n++;
                added = xl.Worksheets.Add("Sheet" + n, pos);
            }
            if (added != null) WorksheetClass.Activate(added);
            return added == null ? null : new WorksheetClass(m_Book, added);
        }
    }
}
