using System;
using System.IO;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;

/// <summary>
///ClassName:      HandleError
///Type:           Static Class; Methods are static. No Need to instanciate
///Description:    Loads the error codes and messages from the database and shows them in a message box.
///                
///                Post operation files: writes a log of the users that were not found and a log of the old field values,
///                both under Resources\Logs in the application path.
///
///                Component Errors: each directory operation (query, update, delete, group membership, fields, account control)
///                has its own error list that can be filled and read by the rest of the program.
///                
/// </summary>

public static class HandleError
{
    #region ShowErrors

        /// <summary>
        /// ErrorOperation
        ///--------------- 
        ///Static Method
        ///Adds an Error Code and string to the Query Error list and shows a Message Error
        /// </summary>
        /// <param name="MsgNmbr">Error code</param>
        /// <param name="EchoStr">Error details</param>
        public static void ErrorOperation(int MsgNmbr, string EchoStr) 
        {
            // Entries go in as pairs, code then details, so readers of this list can take them two
            // at a time.
            m_QueryComponenetErrorList.Add(MsgNmbr.ToString());
            m_QueryComponenetErrorList.Add(EchoStr);

            // The message box is modal, so this call returns only after the user closes it.
            ShowError(MsgNmbr);
        }

        /// <summary>
        /// ShowError
        /// ---------
        /// Static Method
        /// Takes the Error Code and looks for it in m_FileErrorList.. then Shows a Error Message
        /// </summary>
        /// <param name="ErrCode">Error code</param>
        public static void ShowError(int ErrCode)
        {
            String TitleStr = "";
            String EchoStr = "";
            MessageBoxIcon msgbxicon = MessageBoxIcon.None;
            bool searching;
            int i;

            // Code 9999 is kept for when the error list itself could not be loaded, so it gets a
            // fixed text and never touches m_FileErrorsList; so does any code while that list is
            // empty.
            if (ErrCode != 9999 && m_FileErrorsList.Count > 0)
            {
                // Used as the message when the code is not in the list: the text of the last
                // loaded pair.
                EchoStr = m_FileErrorsList[m_FileErrorsList.Count - 1];

                searching = true;
                // The list alternates code, text, code, text, so the loop steps by two from the
                // first pair and compares only code entries. The search ends at the first match,
                // so when a code appears more than once the earlier entry wins.
                for (i = 0; i < m_FileErrorsList.Count && searching; i = i + 2)
                {
                    if (m_FileErrorsList[i].CompareTo(ErrCode.ToString()) == 0)
                    {
                        // Codes below 2000 or above 9000 show as errors and codes 2001 to 2999 as
                        // information. Exactly 2000 and 3000 to 9000 get neither branch, so no
                        // title, icon or prefix is set for them.
                        EchoStr = "";
                        if (ErrCode < 2000 || ErrCode > 9000)
                        {
                            TitleStr = "ERROR";
                            msgbxicon = MessageBoxIcon.Error;
                            EchoStr = "ERROR CODE ";
                        }
                        else if (ErrCode > 2000 && ErrCode < 3000)
                        {
                            TitleStr = "INFORMATION";
                            msgbxicon = MessageBoxIcon.Information;
                            EchoStr = "INFORMATIONAL CODE ";
                        }

                        // The shown text is prefix + code + " - " + message, for example "ERROR
                        // CODE 1005 - <text>".
                        EchoStr = EchoStr + m_FileErrorsList[i] + " - " + m_FileErrorsList[i + 1];
                        searching = false;
                    }
                }
            }
            else
            {
                TitleStr = "ERROR";
                msgbxicon = MessageBoxIcon.Error;
                EchoStr = "ERROR CODE 9999 - Can Not Load Errors List!";
            }

            MessageBox.Show(EchoStr, TitleStr, MessageBoxButtons.OK, msgbxicon);
        }
    #endregion

    #region Files

        /// <summary>
        /// LoadErrorMsgs();
        /// ---------------
        /// Static Method
        /// Loads the error codes and messages from the database
        /// </summary>
        public static void LoadErrorMsgs()
        {
            // The list is replaced before reading, so a reload never keeps old pairs. If reading
            // fails partway, the pairs read before the failure stay in the list.
            m_FileErrorsList = new List<string>();
            try
            {
                using (SqlDataReader DBErrsReader = DirectoryGateDO.GetErrorsFromDB())
                {
                    while (DBErrsReader.Read())
                    {
                        // Each row adds two entries, code first and then text, which is the layout
                        // ShowError relies on.
                        m_FileErrorsList.Add(DBErrsReader["MsgID"].ToString());
                        m_FileErrorsList.Add(DBErrsReader["MsgText"].ToString());
                    }
                }
            }
            catch (Exception execption)
            {
                // Stored as a code/text pair like the component lists. 9999 is shown here because
                // the database list cannot describe its own failure.
                m_AppErrorList.Add("9999");
                m_AppErrorList.Add(execption.ToString());
                ShowError(9999);
            }
        }

    #endregion

    #region PostOperationFiles
        /// <summary>
        /// CreateUpdateLog
        /// --------------
        /// Creates a Log txt file with the users that were not found and opens it in notepad
        /// </summary>
        /// <param name="NotFoundUsersList">Users not found</param>
        /// <param name="NowDateTimeToStr">Date and time of the operation</param>
        public static void CreateUpdateLog(List<string> NotFoundUsersList, String NowDateTimeToStr)
        {
            try
            {
                // Characters that Windows does not allow in file names are replaced, for example
                // "1/2 3:04" becomes "1-2_3-04". Two runs with the same text write to the same
                // file.
                NowDateTimeToStr = NowDateTimeToStr.Replace('/', '-');
                NowDateTimeToStr = NowDateTimeToStr.Replace(' ', '_');
                NowDateTimeToStr = NowDateTimeToStr.Replace(':', '-');

                // The Resources\Logs folder must already exist under the startup path. File.Create
                // does not create folders, and a missing folder goes to the catch.
                string filename = m_ProgramGlobalPath + "\\Resources\\Logs\\UserUpdate_";
                filename = filename + NowDateTimeToStr + ".txt";

                // Creates the file, or empties it if it exists. The stream is closed right away so
                // the StreamWriter below can open the same file.
                FileStream fRead = File.Create(filename);
                fRead.Close();

                StreamWriter writer = new StreamWriter(filename);
                string titleStr = "USERS NOT FOUND - " + NowDateTimeToStr;
                string borderStr = "============================================";

                writer.WriteLine(titleStr);
                writer.WriteLine(borderStr);

                // An empty list still gives a file with only the title and border lines.
                foreach (string username in NotFoundUsersList)
                {
                    writer.WriteLine(username);
                }

                writer.Close();
                // Notepad is started only after the writer is closed, so it sees the whole file.
                System.Diagnostics.Process.Start("notepad.exe", filename);
            }
            catch (Exception exception)
            {
                // Any failure, including a failed Notepad start, is recorded as code 2005 in the
                // query list and shown to the user.
                ErrorOperation(2005, exception.ToString());
            }
        }

        /// <summary>
        /// WriteOldValuesLog
        /// ----------------
        /// Creates a Log txt file and writes old data on it..
        /// </summary>
        /// <param name="LogOldValues">Old field values</param>
        /// <param name="NowDateTimeToStr">Date and time of the operation</param>
        public static void WriteOldValuesLog(List<string> LogOldValues, String NowDateTimeToStr)
        {
            try
            {
                NowDateTimeToStr = NowDateTimeToStr.Replace('/', '-');
                NowDateTimeToStr = NowDateTimeToStr.Replace(' ', '_');
                NowDateTimeToStr = NowDateTimeToStr.Replace(':', '-');

                string filename = m_ProgramGlobalPath + "\\Resources\\Logs\\UserUpdate_";
                // Uses the same prefix and timestamp as the not-found log, with OLD_VALUES_LOG_
                // added, so both logs of one run sort together.
                filename = filename + "OLD_VALUES_LOG_" + NowDateTimeToStr + ".txt";

                FileStream fRead = File.Create(filename);
                fRead.Close();

                StreamWriter writer = new StreamWriter(filename);
                string titleStr = "USERS OLD FIELD VALUES - " + NowDateTimeToStr;
                string borderStr = "===============================================";

                writer.WriteLine(titleStr);
                writer.WriteLine(borderStr);

                foreach (string username in LogOldValues)
                {
                    writer.WriteLine(username);
                }

                writer.Close();
            }
            catch (Exception exception)
            {
                // Failures here are recorded under code 2006 in the query list. This log is not
                // opened in Notepad.
                ErrorOperation(2006, exception.ToString());
            }
        }
    #endregion


    /// <summary>
    /// These getters return the live list, so callers that add to or clear it change the shared
    /// state.
    /// </summary>
    public static List<string> GetQueryComponenetErrorList
    {
        get { return m_QueryComponenetErrorList; }
    }

    public static List<string> GetUpdateComponenetErrorList
    {
        get { return m_UpdateComponenetErrorList; }
    }

    public static List<string> GetDeleteObjectsComponenetErrorList
    {
        get { return m_DeleteObjectsComponenetErrorList; }
    }

    public static List<string> GetGrpMmbrsComponenetErrorList
    {
        get { return m_GrpMmbrsComponenetErrorList; }
    }

    public static List<string> GetFieldsComponenetErrorList
    {
        get { return m_FieldsComponenetErrorList; }
    }

    public static List<string> GetAppErrorList
    {
        get { return m_AppErrorList; }
    }

    public static List<string> GetAccountControlComponenetErrorList
    {
        get { return m_AccountControlComponenetErrorList; }
    }

    /// <summary>
    /// InsertErrorToAppErrorList
    /// -----------------------
    /// Static Method used to Insert Application Errors to a List some error are emergincy to the program such as file access denied
    /// ect..
    /// </summary>
    /// <param name="EchoStr">Error text</param>
    public static void InsertErrorToAppErrorList(String EchoStr)
    {
        // The text is added alone, with no code entry, unlike the pairs added when loading fails.
        m_AppErrorList.Add(EchoStr);
    }

    /// <summary>
    /// InsertErrorToFieldsComponenetErrorList
    /// --------------------------------------
    /// Static Method used to insert Fields Update Error code to a List
    /// </summary>
    /// <param name="error">Error entry</param>
    public static void InsertErrorToFieldsComponenetErrorList(String error)
    {
        m_FieldsComponenetErrorList.Add(error);
    }

    /// <summary>
    /// InsertErrorToGrpMmbrsComponenetErrorList
    /// ---------------------------------------
    /// Static Method Inserts Group Membership Errors 
    /// </summary>
    /// <param name="error">Error entry</param>
    public static void InsertErrorToGrpMmbrsComponenetErrorList(String error)
    {
        m_GrpMmbrsComponenetErrorList.Add(error);
    }

    /// <summary>
    /// InsertErrorToDeleteObjectsComponenetErrorList
    /// ---------------------------------------------
    /// Static Method Inserts Delte User Errors
    /// </summary>
    /// <param name="error">Error entry</param>
    public static void InsertErrorToDeleteObjectsComponenetErrorList(String error)
    {
        m_DeleteObjectsComponenetErrorList.Add(error);
    }

    /// <summary>
    /// InsertErrorToUpdateComponenetErrorList
    /// -------------------------------------
    /// Static Method inserts Modify User Errors
    /// </summary>
    /// <param name="error">Error entry</param>
    public static void InsertErrorToUpdateComponenetErrorList(String error)
    {
        m_UpdateComponenetErrorList.Add(error);
    }

    /// <summary>
    /// InsertErrorToAcntCntrlComponenetErrorList
    /// -----------------------------------------
    /// Inserts Account Control Errors to a List
    /// </summary>
    /// <param name="error">Error entry</param>
    public static void InsertErrorToAcntCntrlComponenetErrorList(String error)
    {
        m_AccountControlComponenetErrorList.Add(error);
    }

    /// <summary>
    /// InsertErrorToQueryComponenetErrorList
    /// -------------------------------------
    /// Inserts Query Error to a List
    /// </summary>
    /// <param name="error">Error entry</param>
    public static void InsertErrorToQueryComponenetErrorList(String error)
    {
        m_QueryComponenetErrorList.Add(error);
    }

    #region Variables Global
    /// <summary>
    /// Read once when the class is first used, so all log paths are relative to the folder the
    /// program started from.
    /// </summary>
    private static string m_ProgramGlobalPath = Application.StartupPath;
    /// <summary>
    /// Starts empty until LoadErrorMsgs runs. Until then ShowError tells, for any code, that the
    /// list could not be loaded.
    /// </summary>
    private static List<String> m_FileErrorsList = new List<string>();                  // Declaration for the Error list list<string>
    private static List<String> m_AppErrorList = new List<String>();                    // Application Error Entries
    private static List<String> m_FieldsComponenetErrorList = new List<String>();       // Update Fields User  Error Entries
    private static List<String> m_QueryComponenetErrorList = new List<string>();        // Error Codes and Msgs for Querying for Users/Properties..
    private static List<String> m_GrpMmbrsComponenetErrorList = new List<string>();     // Update Group Membership for Users Error Entries
    private static List<String> m_INIFileErrors = new List<string>();
    private static List<String> m_DeleteObjectsComponenetErrorList = new List<string>();
    private static List<String> m_UpdateComponenetErrorList = new List<string>();
    private static List<String> m_AccountControlComponenetErrorList = new List<string>();
    #endregion
}
