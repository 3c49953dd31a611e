namespace ErrorHandling
{
    /// <summary>
    /// Message numbers of the Excel operations; HandleError.ShowError looks each one up in the
    /// database's message list.
    /// </summary>
    public enum ErrorCodes
    {
        SHEET_INPUT_SELECT_ERROR = 1003,
        COPY_INPUT_EXCEL_FILE_ERROR = 1003,
        COLLECTING_INPUT_DAT_FAILED = 1004,
        CREATING_EXCEL_OBJ_FAILED = 1005,
        FAILED_TO_CREATE_OUTPUT_SHEET = 1006
    }
}
