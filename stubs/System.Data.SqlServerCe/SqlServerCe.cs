// Stand-in for System.Data.SqlServerCe, the SQL Server Compact provider, a Windows database engine
// that no package registry serves. Each call is handed on to the ADO.NET provider that the machine
// registers as "System.Data.SqlServerCe.3.5"; where none is registered, Open fails with
// DbProviderFactories' own error.
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection
    {
        private readonly string connectionString;

        internal DbProviderFactory Factory;

        internal DbConnection Connection;

        public SqlCeConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public void Open()
        {
            Factory = DbProviderFactories.GetFactory("System.Data.SqlServerCe.3.5");
            Connection = Factory.CreateConnection();
            Connection.ConnectionString = connectionString;
            Connection.Open();
        }

        public void Close()
        {
            if (Connection != null)
            {
                Connection.Close();
            }
        }
    }

    public class SqlCeCommand
    {
        private readonly string commandText;

        private readonly SqlCeConnection connection;

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            this.commandText = commandText;
            this.connection = connection;
            Parameters = new SqlCeParameterCollection();
        }

        public SqlCeParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            // Without a successful Open, Connection is null and this line throws
            // NullReferenceException, unlike SQL Server Compact, which throws
            // InvalidOperationException for a connection that is not open.
            using (DbCommand command = connection.Connection.CreateCommand())
            {
                command.CommandText = commandText;
                foreach (SqlCeParameter parameter in Parameters)
                {
                    DbParameter handedOn = command.CreateParameter();
                    handedOn.ParameterName = parameter.ParameterName;
                    if (parameter.SqlDbType.HasValue)
                    {
                        // SqlClient's parameter knows the DbType that belongs to each SqlDbType.
                        handedOn.DbType = new SqlParameter(parameter.ParameterName, parameter.SqlDbType.Value).DbType;
                    }
                    handedOn.Value = parameter.Value;
                    command.Parameters.Add(handedOn);
                }
                return command.ExecuteNonQuery();
            }
        }
    }

    public class SqlCeParameterCollection : List<SqlCeParameter>
    {
        public SqlCeParameter AddWithValue(string parameterName, object value)
        {
            SqlCeParameter parameter = new SqlCeParameter(parameterName, value);
            Add(parameter);
            return parameter;
        }
    }

    public class SqlCeParameter
    {
        public SqlCeParameter(string parameterName, SqlDbType dbType)
        {
            ParameterName = parameterName;
            SqlDbType = dbType;
        }

        public SqlCeParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public string ParameterName { get; private set; }

        public SqlDbType? SqlDbType { get; private set; }

        public object Value { get; set; }
    }
}
