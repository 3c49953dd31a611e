/*
 * Drives a hidden Excel instance through static shared state. It either opens a workbook whose
 * DATA sheet lists logins in column A or starts a fresh workbook, and in both cases it adds a new
 * RESULTS_n sheet that later writes go to. ConnectExcelFile opens the input and calls
 * StartProcess, which creates the results sheet and returns the logins it read. The caller then
 * calls WriteToExcel per login, each time into the column it passes. The Excel instance, workbook,
 * results sheet and sheet counter are static, so one session is open at a time, and StopProcess or
 * CloseNewExcelFile must run last to save and close. Most failures are passed to HandleError
 * instead of being thrown.
 */
using Excel = Microsoft.Office.Interop.Excel;

using System;
using System.Collections.Generic;
using System.Security.Principal;
using System.IO;
using ErrorHandling;




namespace OutputToExcel
{
    public static class OutpuToExcel
    {
        //Local Variables
        static Excel.Worksheet m_ResultWorkSheet, m_ActiveWorkSheet;
        static Excel.Workbook m_InputWorkBook;
        /// <summary>
        /// Next RESULTS_ suffix to use. CreateOutputSheet raises it above every number already in
        /// the target workbook and increments it after each new sheet. It is never reset, so it
        /// carries across workbooks.
        /// </summary>
        static int m_ResultSheetCounter;
        /// <summary>
        /// Both CreateNewExcelFile and ConnectExcelFile start a new instance and replace this
        /// reference; only CloseNewExcelFile quits it.
        /// </summary>
        static Excel.ApplicationClass ExcelApp;
        static Excel.Workbook ExcelWorkbook;
        public static void removeResultWorkSheer()
        {
            // Deletes the sheet made by the most recent CreateOutputSheet call.
            m_ResultWorkSheet.Delete();
        }

        public static Excel.Workbook InputWorkBook
        {
            get { return m_InputWorkBook; }
        }

        public static void CreateNewExcelFile()
        {
            ExcelApp = new Excel.ApplicationClass();
            if (ExcelApp != null)
            {
                ExcelApp.Visible = false;
                ExcelWorkbook = ExcelApp.Workbooks.Add(System.Reflection.Missing.Value);
                m_InputWorkBook = ExcelWorkbook; // the results workbook is the one CloseNewExcelFile saves and closes
                // Passing false makes the results sheet left to right, since there is no DATA
                // sheet to copy the direction from.
                if (ExcelWorkbook != null && CreateOutputSheet(ExcelWorkbook, false))
                {
                    int iSheetsCount = ExcelWorkbook.Sheets.Count;
                    Excel.Worksheet xlSheet = (Excel.Worksheet)ExcelWorkbook.Sheets[iSheetsCount];

                    // Walks from the last sheet index down to 1, so deleting a sheet only shifts
                    // indices already visited. Every sheet whose name lacks RESULTS_ is removed,
                    // which leaves the results sheet.
                    while (xlSheet != null && iSheetsCount > 0)
                    {
                        if (!xlSheet.Name.Contains("RESULTS_")) // we have created this sheet
                        {
                            xlSheet.Delete();
                        }
                        iSheetsCount--;
                        // Excel sheet indices start at 1, so index 0 is never fetched; the loop
                        // then ends on the count test.
                        if (iSheetsCount > 0)
                        {
                            xlSheet = (Excel.Worksheet)ExcelWorkbook.Sheets[iSheetsCount];
                        }
                    }
                    ExcelApp.Save(Type.Missing);
                }
            }
            else
            {
                HandleError.ErrorOperation((int)ErrorCodes.CREATING_EXCEL_OBJ_FAILED, "Error In Creating EXCELAPP Object\n");
            }
        }

        public static void CloseNewExcelFile()
        {
            // Closes with saving (true) and then quits Excel; StopProcess closes the same workbook
            // without quitting.
            m_InputWorkBook.Close(true, Type.Missing, Type.Missing);
            ExcelApp.Quit();
        }

        public static void ConnectExcelFile(string inputXLPath, ref List<string> Logins)
        {

            ExcelApp = new Excel.ApplicationClass();
            if (ExcelApp != null)
            {
                try
                {
                    //Excel Workbook object to handle the etracted Excel file
                    m_InputWorkBook = ExcelApp.Workbooks.Open(inputXLPath, 0, false, 5, "", "",
                                                                                 true, Excel.XlPlatform.xlWindows, "\t",
                                                                                 false, false, 0, true, 1, 0);

                    //selecting the sheet that has all the relevant input data, fail if there is no such sheet
                    // (no sheet of an earlier workbook is kept for it)
                    m_ActiveWorkSheet = null;
                    // A missing DATA sheet makes the indexer throw. The inner catch reports it and
                    // leaves m_ActiveWorkSheet null, so StartProcess is skipped and Logins keeps
                    // its previous contents.
                    try
                    {
                        m_ActiveWorkSheet = (Excel.Worksheet)m_InputWorkBook.Sheets["DATA"];

                    }
                    catch (Exception exc)
                    {
                        HandleError.ErrorOperation((int)ErrorCodes.SHEET_INPUT_SELECT_ERROR, exc.ToString());
                    }

                    // Start Processing Input data
                    if (m_ActiveWorkSheet != null)
                    {
                        Logins = StartProcess();
                    }

                }
                catch (Exception exc)
                {
                    // Catches failures opening the file as well as anything StartProcess lets
                    // escape, such as reading the sheet direction.
                    HandleError.ErrorOperation((int)ErrorCodes.COPY_INPUT_EXCEL_FILE_ERROR, exc.ToString());
                }

             }
             else
             {
                 HandleError.ErrorOperation((int)ErrorCodes.CREATING_EXCEL_OBJ_FAILED, "Error In Creating EXCELAPP Object\n");
             }
        }

        public static List<string> StartProcess()
        {
            // A worksheet can't be created on its own; CreateOutputSheet adds the new one below.
            m_ResultWorkSheet = null;

            // Output operation start: create output sheet and set its direction
           
            bool bDisplayLeft = m_ActiveWorkSheet.DisplayRightToLeft; // Set the language of the output sheet

            //  Collecting input data 
            List<string> Users = new List<string>();

            // Nothing is read without a results sheet, so a failed creation returns an empty list.
            if (CreateOutputSheet(m_InputWorkBook, bDisplayLeft))
            {
                int excelReadUsrsRow = 1;
                object excelReadARow = 1, excelReadAColumn = 1;

                try
                {
                    string UserLogin = "";
                    // Reads column A of DATA from row 1 downward and stops at the first empty
                    // cell, so a blank row ends the list even if more logins follow. For example,
                    // values in A1 to A3 with A4 empty give three logins.
                    while (m_ActiveWorkSheet.Cells[excelReadARow, excelReadAColumn].Value2 != null) //Reading loop
                    {
                        UserLogin = m_ActiveWorkSheet.Cells[excelReadARow, excelReadAColumn].Value2.ToString(); //take admin login
                        Users.Add(UserLogin);
                        excelReadUsrsRow++;
                        excelReadARow = excelReadUsrsRow;
                    }
                }
                catch (Exception exc)
                {
                    // A read error keeps the logins gathered before it, since Users is still
                    // returned.
                    HandleError.ErrorOperation((int)ErrorCodes.COLLECTING_INPUT_DAT_FAILED, exc.ToString());
                }
            }

            return Users;

        }

        public static void StopProcess()
        {
            m_InputWorkBook.Close(true, Type.Missing, Type.Missing);
        }


        /// <summary>
        /// Writes Usr in row 1, which CreateOutputSheet made bold navy, then each GrpsLst entry in
        /// rows 2 onward in list order; three groups fill rows 2 to 4. UsrCnt is the column index,
        /// so each user needs a distinct column or earlier values are overwritten.
        /// </summary>
        public static void WriteToExcel(List<string> GrpsLst, string Usr, object UsrCnt)
        {
            int iRow = 1;
            object excelWright = 1;
            m_ResultWorkSheet.Cells[excelWright, UsrCnt].Value2 = Usr;// Write Name Of Row
            iRow++;
            excelWright = iRow;
            foreach (string iterator in GrpsLst)
            {
                string Data = RemvoeSpareData(iterator);
               // Entries that still contain the marker after trimming get bold cyan formatting on
               // the same cell the value goes to.
               if (Data.Contains("*****"))
               {
                    m_ResultWorkSheet.Cells[excelWright, UsrCnt].Font.Bold = true;
                    m_ResultWorkSheet.Cells[excelWright, UsrCnt].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Cyan);
               }
                m_ResultWorkSheet.Cells[excelWright, UsrCnt].Value2 = Data;
                iRow++;
                excelWright = iRow;
            }
        }

        /// <summary>
        /// Returns the text between the first CN= (checked before lower case cn=) and the first
        /// comma. For CN=Admins,OU=Groups the start is 3, the comma is at 9 and the count is 6,
        /// giving Admins. If there is no comma, or the first comma precedes CN=, the count is not
        /// positive and the input comes back unchanged. Other casings such as Cn= are not matched.
        /// </summary>
        public static string RemvoeSpareData(string OData)
        {
            if (OData.Contains("CN="))
            {
                int Start = OData.IndexOf("CN=") + 3;
                int Count = OData.IndexOf(',') - Start;
                if (Start > 0 && Count > 0)
                {
                    OData = OData.Substring(Start, Count);
                }
            }
            else if (OData.Contains("cn="))
            {
                int Start = OData.IndexOf("cn=") + 3;
                int Count = OData.IndexOf(',') - Start;
                if (Start > 0 && Count > 0)
                {
                    OData = OData.Substring(Start, Count);
                }
            }
            return OData;
        }

        /// <summary>
        /// Adds a worksheet named RESULTS_ plus the counter, sets its reading direction and styles
        /// row 1 for headers. If anything throws, it reports the error and returns false.
        /// </summary>
        public static bool CreateOutputSheet(Excel.Workbook AllWorkBook, bool DisplayLanguage)
        {

            bool bFlag = false;
            try
            {
                foreach (Excel.Worksheet resultsSheet in AllWorkBook.Sheets)
                {
                    if (resultsSheet.Name.Contains("RESULTS_"))
                    {
                        string resultSheetName = resultsSheet.Name;
                        // Drops the eight characters of RESULTS_ and parses the rest; names where
                        // the rest is not an integer are ignored. With RESULTS_0 and RESULTS_4
                        // present, the counter becomes 5, the new sheet is RESULTS_5 and the
                        // counter ends at 6.
                        resultSheetName = resultSheetName.Remove(0, 8);
                        int sheetCounter;
                        if (int.TryParse(resultSheetName, out sheetCounter) && sheetCounter + 1 > m_ResultSheetCounter)
                        {
                            m_ResultSheetCounter = sheetCounter + 1;
                        }
                    }
                }

                m_ResultWorkSheet = (Excel.Worksheet)AllWorkBook.Worksheets.Add(System.Type.Missing, System.Type.Missing, 1, Excel.XlSheetType.xlWorksheet);
                m_ResultWorkSheet.Name = "RESULTS_" + m_ResultSheetCounter.ToString();
                m_ResultWorkSheet.DisplayRightToLeft = DisplayLanguage;
                // A1:IV1 spans the first 256 columns of row 1 (column IV is 256), the row
                // WriteToExcel fills with user names.
                m_ResultWorkSheet.get_Range("A1", "IV1").Font.Bold = true;
                m_ResultWorkSheet.get_Range("A1", "IV1").Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Navy);

                m_ResultSheetCounter++;
                bFlag = true;
            }
            catch (Exception Ex)
            {
                HandleError.ErrorOperation((int)ErrorCodes.FAILED_TO_CREATE_OUTPUT_SHEET, Ex.ToString());
            }

            return bFlag;
        }

        public static void DeleteTempFile()
        {
            string temp = WindowsIdentity.GetCurrent().Name.ToString();
            temp = temp.Substring(temp.IndexOf("\\") + 1);

            string path = @"C:\Documents and Settings\" + temp + "\\My Documents\\RESUME.XLW";
            try
            {
                File.Delete(path);
            }
            catch (Exception Ex)
            {
                HandleError.InsertErrorToQueryComponenetErrorList(Ex.ToString());
            }
        }
    }
}
