// Stand-in for SQL Server LocalDB: the SqlClient members this project calls, handing the work on to SQLite.
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    public class SqlConnection : SqliteConnection
    {
        // AttachDbFilename=|DataDirectory|\X.mdf becomes Data Source=<DataDirectory>/X.mdf.
        public override string ConnectionString
        {
            get => base.ConnectionString;
            set => base.ConnectionString = value == null ? null : "Data Source=" + Regex.Match(value, "AttachDbFilename=([^;]*)").Groups[1].Value
                .Replace("|DataDirectory|", (string)AppDomain.CurrentDomain.GetData("DataDirectory")).Replace('\\', '/');
        }

        protected override DbCommand CreateDbCommand() => new SqlCommand { Connection = this };
    }

    public class SqlCommand : SqliteCommand
    {
        public new CommandType CommandType { get; set; }

        // A stored procedure is a view whose INSTEAD OF INSERT trigger holds its body.
        public override int ExecuteNonQuery()
        {
            if (CommandType == CommandType.StoredProcedure)
            {
                var names = Parameters.Cast<SqliteParameter>().Select(p => p.ParameterName).ToList();
                CommandText = $"INSERT INTO {CommandText} ({string.Join(",", names.Select(n => n.TrimStart('@')))}) VALUES ({string.Join(",", names)})";
                CommandType = CommandType.Text;
            }
            return base.ExecuteNonQuery();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            CommandText = Regex.Replace(CommandText, @"^\s*SELECT TOP \((\d+)\)(.*)$", "SELECT$2 LIMIT $1", RegexOptions.Singleline);
            return base.ExecuteDbDataReader(behavior);
        }
    }

    public class SqlParameter : SqliteParameter
    {
        readonly SqlDbType dbType;

        public SqlParameter(string parameterName, SqlDbType dbType) : base(parameterName, null) => this.dbType = dbType;

        // The value is sent as the declared type.
        public override object Value
        {
            get => base.Value;
            set => base.Value = value != null && dbType == SqlDbType.Int ? Convert.ToInt32(value) : value;
        }
    }
}
