// Stand-in for Enterprise Library's data block (Microsoft.Practices.EnterpriseLibrary.Data and .Data.Sql),
// which NuGet does not serve. It holds only what DirectoryGateDO calls and does the real work over
// System.Data.SqlClient.
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public abstract class Database
    {
        protected Database(string connectionString) { ConnectionString = connectionString; }

        public string ConnectionString { get; private set; }

        protected abstract DbConnection CreateConnection();

        public DbCommand GetStoredProcCommand(string storedProcedureName)
        {
            // This stub accepts a null or empty procedure name, while Enterprise Library's
            // Database throws ArgumentException for one.
            DbCommand command = CreateConnection().CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = storedProcedureName;
            return command;
        }

        public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name.StartsWith("@") ? name : "@" + name;
            parameter.DbType = dbType;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }

        public int ExecuteNonQuery(DbCommand command)
        {
            using (DbConnection connection = CreateConnection())
            {
                connection.Open();
                command.Connection = connection;
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>The reader closes its connection when it is closed.</summary>
        public IDataReader ExecuteReader(DbCommand command)
        {
            DbConnection connection = CreateConnection();
            connection.Open();
            command.Connection = connection;
            try { return command.ExecuteReader(CommandBehavior.CloseConnection); }
            catch { connection.Close(); throw; }
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Data.Sql
{
    public class SqlDatabase : Database
    {
        public SqlDatabase(string connectionString) : base(connectionString) { }

        protected override DbConnection CreateConnection() { return new SqlConnection(ConnectionString); }
    }
}
