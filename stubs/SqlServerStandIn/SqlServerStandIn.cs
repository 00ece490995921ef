// Stand-in for SQL Server, which these machines lack: a DbProviderFactory over SQLite
// (Microsoft.Data.Sqlite) that a caller registers under the invariant name System.Data.SqlClient.
// Its commands turn the T-SQL forms that this library sends (SELECT TOP 100 PERCENT,
// DELETE A FROM t A, UPDATE A SET ... FROM t A) into SQLite's and pass everything else through
// unchanged; SQLite does the real work. Against a real SQL Server, register
// SqlClientFactory.Instance under the same name instead.
using System.Data.Common;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public class SqlServerStandInFactory : DbProviderFactory
    {
        public static readonly SqlServerStandInFactory Instance = new SqlServerStandInFactory();

        public override DbConnection CreateConnection()
        {
            return new StandInConnection();
        }
    }

    public class StandInConnection : SqliteConnection
    {
        public override SqliteCommand CreateCommand()
        {
            return new StandInCommand { Connection = this };
        }
    }

    public class StandInCommand : SqliteCommand
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        public override string CommandText
        {
            get { return base.CommandText; }
            set { base.CommandText = ToSqlite(value); }
        }

        private static string ToSqlite(string sql)
        {
            sql = Regex.Replace(sql, @"\bTOP\s+100\s+PERCENT\s", "", Options);
            sql = Regex.Replace(sql, @"\bDELETE\s+(\w+)\s+FROM\s+(\w+)\s+\1\b", "DELETE FROM $2 AS $1", Options);
            return Regex.Replace(sql, @"\bUPDATE\s+(\w+)\s+SET\s(.*?)\sFROM\s+(\w+)\s+\1\b", "UPDATE $3 AS $1 SET $2", Options);
        }
    }
}
