// Stand-in for Excel's interop assembly (Microsoft.Office.Interop.Excel), backed by ClosedXML.
// Worksheet, Range and Font wrap a ClosedXML IXLWorksheet and its cells.
using System;
using System.Linq;
using System.Runtime.InteropServices;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public interface _Worksheet
    {
        string Name { get; set; }
        Range Cells { get; }
        Range get_Range(object Cell1, object Cell2);
        bool DisplayRightToLeft { get; set; }
        void Delete();
    }

    public interface Worksheet : _Worksheet { }

    public class WorksheetClass : Worksheet
    {
        private readonly WorkbookClass m_Book;
        private readonly IXLWorksheet m_Ws;

        /// <summary>As in Excel, a worksheet can't be created on its own: only a workbook's Sheets.Add makes one.</summary>
        public WorksheetClass()
        {
            throw new COMException("Retrieving the COM class factory for component with CLSID {00020820-0000-0000-C000-000000000046} failed due to the following error: 80040154 Class not registered.", unchecked((int)0x80040154));
        }

        internal WorksheetClass(WorkbookClass book, IXLWorksheet ws) { m_Book = book; m_Ws = ws; }

        // Like a COM object of a closed workbook, the sheet is unusable once its workbook is closed.
        internal IXLWorksheet Xl
        {
            get
            {
                if (m_Book != null && m_Book.IsClosed) throw new InvalidComObjectException("The worksheet's workbook is closed.");
                return m_Ws;
            }
        }

        public string Name { get { return Xl.Name; } set { Xl.Name = value; } }

        public Range Cells { get { return new Range(Xl, 1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber); } }

        /// <summary>Cell1 is an address ("A1" or "A1:B2"); Cell2, when given, the opposite corner.</summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            IXLRange r = Cell2 is string ? Xl.Range((string)Cell1, (string)Cell2) : Xl.Range((string)Cell1);
            IXLRangeAddress a = r.RangeAddress;
            return new Range(Xl, a.FirstAddress.RowNumber, a.FirstAddress.ColumnNumber,
                             a.LastAddress.RowNumber, a.LastAddress.ColumnNumber);
        }

        public bool DisplayRightToLeft { get { return Xl.RightToLeft; } set { Xl.RightToLeft = value; } }

        /// <summary>Removes the sheet; like Excel, refuses to remove a workbook's last sheet.</summary>
        public void Delete()
        {
            XLWorkbook xl = (XLWorkbook)Xl.Workbook;
            if (xl.Worksheets.Count <= 1)
                throw new COMException("A workbook must contain at least one visible worksheet.", unchecked((int)0x800A03EC));
            bool wasActive = Xl.TabActive;
            int pos = Xl.Position;
            Xl.Delete();
            if (wasActive) Activate(xl.Worksheet(Math.Min(pos, xl.Worksheets.Count)));
        }

        internal static void Activate(IXLWorksheet ws)
        {
            foreach (IXLWorksheet w in ws.Workbook.Worksheets) { w.TabActive = false; w.TabSelected = false; }
            ws.TabActive = true;
            ws.TabSelected = true;
        }
    }

    /// <summary>A rectangle of cells; Value2 reads the top-left cell and writes every cell.</summary>
    public class Range
    {
        private readonly IXLWorksheet m_Ws;
        private readonly int m_Row1, m_Col1, m_Row2, m_Col2;

        internal Range(IXLWorksheet ws, int row1, int col1, int row2, int col2)
        {
            m_Ws = ws; m_Row1 = row1; m_Col1 = col1; m_Row2 = row2; m_Col2 = col2;
        }

        internal IXLRange Xl { get { return m_Ws.Range(m_Row1, m_Col1, m_Row2, m_Col2); } }

        internal IXLCell TopLeft { get { return m_Ws.Cell(m_Row1, m_Col1); } }

        /// <summary>The cell at 1-based RowIndex, ColumnIndex (a number or a column letter) from the top-left.</summary>
        public Range this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int row = m_Row1 + Convert.ToInt32(RowIndex) - 1;
                string letters = ColumnIndex as string;
                int col = m_Col1 - 1 + (letters != null && !letters.All(char.IsDigit)
                                        ? XLHelper.GetColumnNumberFromLetter(letters) : Convert.ToInt32(ColumnIndex));
                return new Range(m_Ws, row, col, row, col);
            }
        }

        /// <summary>Excel's Value2: a number as double, text as string, bool as bool, an empty cell as null.</summary>
        public object Value2
        {
            get
            {
                if (m_Row1 != m_Row2 || m_Col1 != m_Col2)
                    throw new NotSupportedException("Reading Value2 of several cells is not supported by this stand-in.");
                IXLCell cell = TopLeft;
                object v = cell.Value;
                if (v is string && ((string)v).Length == 0 && !cell.HasFormula) return null;
                if (v is DateTime) return ((DateTime)v).ToOADate();
                if (v is TimeSpan) return ((TimeSpan)v).TotalDays;
                if (v is IConvertible && !(v is string) && !(v is bool)) return Convert.ToDouble(v);
                return v;
            }
            set
            {
                if (value == null) Xl.Clear(XLClearOptions.Contents);
                else Xl.Value = value;
            }
        }

        public Font Font { get { return new Font(this); } }
    }

    /// <summary>The font of a range; setting styles every cell, reading gives the top-left cell's.</summary>
    public class Font
    {
        private readonly Range m_Range;

        internal Font(Range range) { m_Range = range; }

        public object Bold
        {
            get { return m_Range.TopLeft.Style.Font.Bold; }
            set { m_Range.Xl.Style.Font.Bold = Convert.ToBoolean(value); }
        }

        /// <summary>An OLE colour (0x00BBGGRR), as System.Drawing.ColorTranslator.ToOle gives.</summary>
        public object Color
        {
            get
            {
                XLColor c = m_Range.TopLeft.Style.Font.FontColor;
                if (c.ColorType != XLColorType.Color) return 0.0;
                return (double)(c.Color.R | (c.Color.G << 8) | (c.Color.B << 16));
            }
            set
            {
                int ole = Convert.ToInt32(value);
                m_Range.Xl.Style.Font.FontColor = XLColor.FromArgb(ole & 0xFF, (ole >> 8) & 0xFF, (ole >> 16) & 0xFF);
            }
        }
    }
}
