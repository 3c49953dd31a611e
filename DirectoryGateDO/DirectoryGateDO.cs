/*
 * Reads and writes directory-domain configuration in SQL Server through Enterprise Library's
 * SqlDatabase, one stored procedure per operation. Every method builds a fresh SqlDatabase from
 * the shared static connection string, so CStr must be set before any call. Writers store domain
 * paths, their property names and a "True"/"False" default flag. Making a domain the default first
 * resets the others through ChangeDomainToNonDefault. Readers hand back open SqlDataReaders, which
 * the caller must close to release the connection.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Data;
using System.Security.Cryptography;

public static class DirectoryGateDO
{
    /// <summary>
    /// Shared by every method as the only connection source, so assigning it again redirects all
    /// later calls.
    /// </summary>
    static string m_CStr;
    public static string CStr
    {
        get { return m_CStr; }
        set { m_CStr = value; }
    }

    static string m_DomainADPath;
    public static string DomainADPath
    {
        get { return m_DomainADPath; }
        set { m_DomainADPath = value; }
    }

    public static void WritePropertiesToDB(List<string> UserFields, string DomPath)
    {
        SqlDatabase sd = new SqlDatabase(m_CStr);
        DbCommand cmdPropList = sd.GetStoredProcCommand("spInsertNewADProperty");
        cmdPropList.Parameters.Add(new SqlParameter("@propID", 1));
        cmdPropList.Parameters.Add(new SqlParameter("@DomPath", DomPath));
        // The command and its parameters are built once and reused in the loop, with only @PropNm
        // changing each time.
        cmdPropList.Parameters.Add(new SqlParameter("@PropNm", ""));

        // Each list entry becomes one procedure call: three names give three inserts, and an empty
        // list executes nothing.
        foreach (string str in UserFields)
        {
            cmdPropList.Parameters["@PropNm"].Value = str;
            sd.ExecuteNonQuery(cmdPropList);
        }
    }

    public static void WriteNewDomainToDB(string DomPath, bool DefaultDomain)
    {
        string isDefault = "False";
        SqlDatabase sd = new SqlDatabase(m_CStr);

        // The reset runs as its own procedure call before the insert, so the new domain is written
        // after the existing ones have been made non-default.
        if (DefaultDomain)
        {
            ChangeDomainToNonDefault();
            isDefault = "True";
        }

        DbCommand cmdPath = sd.GetStoredProcCommand("spInsertNewDomainPath");
        sd.AddInParameter(cmdPath, "@DomID", DbType.Int32, 1);
        sd.AddInParameter(cmdPath, "@DomPath", DbType.String, DomPath);
        // The flag is sent as the string "True" or "False", not as a boolean.
        sd.AddInParameter(cmdPath, "@DefaultDom", DbType.String, isDefault);

        sd.ExecuteNonQuery(cmdPath);
    }
    public static void ChangeDomainToNonDefault()
    {
        SqlDatabase sd = new SqlDatabase(m_CStr);
        DbCommand cmdPath = sd.GetStoredProcCommand("spSetDomainToNonDefault");

        sd.ExecuteNonQuery(cmdPath);
    }


    /// <summary>
    /// Passing false changes only this domain and leaves the others as they are; passing true
    /// clears every domain's default flag first.
    /// </summary>
    public static void ChangeDomainDefaultStatus(string DomPath, bool DefaultDomain)
    {
        string isDefault = "False";

        if (DefaultDomain)
        {
            ChangeDomainToNonDefault();
            isDefault = "True";
        }
        SqlDatabase sd = new SqlDatabase(m_CStr);
        DbCommand cmdPath = sd.GetStoredProcCommand("spSetDomainDefaultStatus");
        sd.AddInParameter(cmdPath, "DomPath", DbType.String, DomPath);
        sd.AddInParameter(cmdPath, "DefaultDom", DbType.String, isDefault);
        sd.ExecuteNonQuery(cmdPath);
    }

    public static SqlDataReader GetDomainsFromDB()
    {
        SqlDatabase sd = new SqlDatabase(m_CStr);
        DbCommand cmdDomList = sd.GetStoredProcCommand("spGetDomainsList");
        // The cast assumes the SqlDatabase reader is a SqlDataReader, and the reader keeps its
        // connection open until the caller closes it.
        return (SqlDataReader)sd.ExecuteReader(cmdDomList);
    }

    public static SqlDataReader GetErrorsFromDB()
    {
        SqlDatabase sd = new SqlDatabase(m_CStr);
        DbCommand cmdErrList = sd.GetStoredProcCommand("spGetMsgs"); 
        return (SqlDataReader)sd.ExecuteReader(cmdErrList);
    }
    public static SqlDataReader GetAllPropertiesFromDB(string DomPath)
    {
        SqlDatabase sd = new SqlDatabase(m_CStr);
        DbCommand cmdPropList = sd.GetStoredProcCommand("spGetPropertiesList");
        // DomPath limits the returned properties to one domain, matching the DomPath stored by
        // WritePropertiesToDB.
        sd.AddInParameter(cmdPropList, "DomPath", DbType.String, DomPath);
        return (SqlDataReader)sd.ExecuteReader(cmdPropList);
    }

    public static SqlDataReader GetDatesPropertiesFromDB()
    {
        SqlDatabase sd = new SqlDatabase(m_CStr);
        DbCommand cmdPropList = sd.GetStoredProcCommand("spGetDatesPropertiesList");
        return (SqlDataReader)sd.ExecuteReader(cmdPropList);
    }

    public static SqlDataReader GetUnformatedDatesPropertiesFromDB()
    {
        SqlDatabase sd = new SqlDatabase(m_CStr);
        DbCommand cmdPropList = sd.GetStoredProcCommand("spGetUnformatedDatesPropertiesList");
        return (SqlDataReader)sd.ExecuteReader(cmdPropList);
    }

    public static SqlDataReader GetDefaultDomain()
    {
        SqlDatabase sd = new SqlDatabase(m_CStr);
        DbCommand cmdPropList = sd.GetStoredProcCommand("spGetDefaultDomain");
        return (SqlDataReader)sd.ExecuteReader(cmdPropList);
    }

    /// <summary>
    /// Returns true only if Open succeeds, and closes the connection again; any exception,
    /// including a null or malformed connection string, yields false.
    /// </summary>
    public static bool CheckDBConnection()
    {
        bool isConnection = false;
        try
        {
            SqlConnection SqlConnectionTest = new SqlConnection(m_CStr);
            SqlConnectionTest.Open();
            SqlConnectionTest.Close();
            isConnection = true;
        }
        catch { }
        return isConnection;
    }
}
