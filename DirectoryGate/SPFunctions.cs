using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DirectoryGate
{
    public class SPFunctions
    {
        // String that holds the connection string
        private string m_CStr
        {
            // Null until InitSPFunction runs, and every method here opens its connection with it.
            get;
            set;
        }

        // First function to be performed, gets the connection string
        // MUST be execute at initialization
        internal void InitSPFunction()
        {
            // Connection string that holds 
            // the data source and the attributes of the DB
            m_CStr =
                "Data Source=dbhost.example\\SQLEXPRESS;" +
                "Initial Catalog=DirectoryGate;Integrated Security=True";
        }
	
		// Writes the properties read from the AD to the database
        internal void WritePropertiesToDB(List<String> UserFields, String DomPath)
        {
			// Retrieve the connection
            using (SqlConnection Conn = new SqlConnection(m_CStr))
            {
                Conn.Open();
				// Retrieve the relevant stored procedure
                SqlCommand Cmd = new SqlCommand("spInsertNewADProperty", Conn);
                Cmd.CommandType = CommandType.StoredProcedure;
                // Parameter PropID
                Cmd.Parameters.Add(new SqlParameter("@propID", 1));
                // Parameter DomPath
                Cmd.Parameters.Add(new SqlParameter("@DomPath", DomPath));
				// Parameter PropName
                Cmd.Parameters.Add(new SqlParameter("@PropNm", ""));
                // Run the command for each property retrieved 
                // from the AD 
                foreach (String ADProps in UserFields)
                {
                    // Index 2 is @PropNm because of the order of the Add calls above, so reordering
                    // them changes which parameter is set. The same command runs once per entry and
                    // only the name changes. An empty list writes nothing but still opens and closes
                    // the connection.
                    Cmd.Parameters[2].Value = ADProps;
                    Cmd.ExecuteNonQuery();
                }
                Conn.Close();
            }
        }

		// Write a new AD domain to DB
        internal void WriteNewDomainToDB(String DomPath, Boolean DefaultDomain)
        {
			// Retrieve the connection
            using (SqlConnection Conn = new SqlConnection(m_CStr))
            {
                Conn.Open();
				// Reset the current default domain when the new one is the default
                if(DefaultDomain)
                {
                    // This uses its own connection and finishes before the insert below, so the
                    // current default is reset before the new path is stored with @DefaultDom set.
                    ChangeDefaultDomain();
                }
			
				// Retrieve the relevant stored procedure
                SqlCommand Cmd = new SqlCommand("spInsertNewDomainPath", Conn);
                Cmd.CommandType = CommandType.StoredProcedure;
				// Parameter DomId
                Cmd.Parameters.Add(new SqlParameter("@DomID", 1));
				// Parameter DomPath
                Cmd.Parameters.Add(new SqlParameter("@DomPath", DomPath));
				// Parameter DefaulDomain
                Cmd.Parameters.Add(new SqlParameter("@DefaultDom", DefaultDomain));
                Cmd.ExecuteNonQuery();
                Conn.Close();
            }
        }

		// Updates the SQL to the default domain 
        private void ChangeDefaultDomain()
        {
            using (SqlConnection Conn = new SqlConnection(m_CStr))
            {
                Conn.Open();
			
                // This procedure is called with no parameters.
                SqlCommand Cmd = new SqlCommand("spSetDomainDefault", Conn);
                Cmd.CommandType = CommandType.StoredProcedure;
                Cmd.ExecuteNonQuery();
                Conn.Close();
            }
        }
		
		// Gets the pathes of the AD domains from DB
        internal SqlDataReader GetDomainsFromDB()
        {
            SqlConnection Conn = new SqlConnection(m_CStr);
            Conn.Open();
            SqlCommand Cmd = new SqlCommand("spGetDomainsList", Conn);
            Cmd.CommandType = CommandType.StoredProcedure;
            // The reader needs its connection open, so the connection is not closed here. The
            // caller owns the reader, and closing it closes the connection.
            return Cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }
		
		// Gets all the error messages from DB
        internal SqlDataReader GetErrorsFromDB()
        {
            SqlConnection Conn = new SqlConnection(m_CStr);
            Conn.Open();
            SqlCommand Cmd = new SqlCommand("spGetMsgs", Conn);
            Cmd.CommandType = CommandType.StoredProcedure;
            // Same open-connection rule as GetDomainsFromDB.
            return Cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }
		
		// Gets all the properties associate with a given domain
        internal SqlDataReader GetAllPropertiesFromDB(String DomPath)
        {
            SqlConnection Conn = new SqlConnection(m_CStr);
            Conn.Open();
            SqlCommand Cmd = new SqlCommand("spGetPropertiesList", Conn);
            Cmd.CommandType = CommandType.StoredProcedure;
            Cmd.Parameters.Add(new SqlParameter("@DomPath", DomPath));
            return Cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }
		
		// Gets all the Date properties
		// This function is used only for the export function
        internal SqlDataReader GetDatesPropertiesFromDB()
        {
            SqlConnection Conn = new SqlConnection(m_CStr);
            Conn.Open();
            SqlCommand Cmd = new SqlCommand("spGetDatesPropertiesList", Conn);
            Cmd.CommandType = CommandType.StoredProcedure;
            return Cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }
		
		// Gets all the unformated date properties
		// This function is used only for the export function 
        internal SqlDataReader GetUnformatedDatesPropertiesFromDB()
        {
            SqlConnection Conn = new SqlConnection(m_CStr);
            Conn.Open();
            SqlCommand Cmd =
                   new SqlCommand("spGetUnformatedDatesPropertiesList", Conn);
            Cmd.CommandType = CommandType.StoredProcedure;
            return Cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

		// Gets the default AD domain
		internal SqlDataReader GetDefaultDomain()
        {
            SqlConnection Conn = new SqlConnection(m_CStr);
            Conn.Open();
            SqlCommand Cmd = new SqlCommand("spGetDefaultDomain", Conn);
            Cmd.CommandType = CommandType.StoredProcedure;
            return Cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }
    }
}
