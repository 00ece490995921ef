using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace MyLibrary
{
    /// <summary>
    /// Runs SQL through the provider registered as System.Data.SqlClient, and puts the optional
    /// SELECT list, SET list, WHERE conditions and ORDER BY list into statement text.
    /// </summary>
    public static class DataBaseExt
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        private const string OrderBy = @"\sORDER\s+BY\s";

        /// <summary>
        /// Used by SelectQueryData when it is given no connection text.
        /// </summary>
        public static string ConnectionString { get; set; }

        public static DataTable SelectQueryData(string sql, SqlParameter[] parameters, string connectionString = null)
        {
            DbProviderFactory factory = DbProviderFactories.GetFactory("System.Data.SqlClient");
            using (DbConnection connection = factory.CreateConnection())
            using (DbCommand command = connection.CreateCommand())
            {
                connection.ConnectionString = connectionString ?? ConnectionString;
                command.CommandText = sql;
                foreach (SqlParameter parameter in parameters)
                {
                    DbParameter copy = command.CreateParameter();
                    copy.ParameterName = parameter.ParameterName;
                    copy.Value = parameter.Value;
                    command.Parameters.Add(copy);
                }

                connection.Open();
                DataTable ret = new DataTable();
                using (DbDataReader reader = command.ExecuteReader())
                {
                    ret.Load(reader);
                }
                return ret;
            }
        }

        public static string SelectExtension(string sql, string pSELECT, string pWHERE, string pORDER)
        {
            if (!string.IsNullOrEmpty(pSELECT))
            {
                sql = Regex.Replace(sql, @"(?<=^\s*SELECT(\s+TOP\s+\d+\s+PERCENT)?\s).*?(?=\sFROM\s)", m => pSELECT, Options);
            }
            sql = DeleteSqlExtension(sql, pWHERE);
            if (!string.IsNullOrEmpty(pORDER))
            {
                // The given list takes the place of the statement's ORDER BY list, or is added at the end.
                Match order = Regex.Match(sql, OrderBy, Options);
                sql = (order.Success ? sql.Substring(0, order.Index) : sql) + " ORDER BY " + pORDER;
            }
            return sql;
        }

        public static string DeleteSqlExtension(string sql, string pWHERE)
        {
            if (string.IsNullOrEmpty(pWHERE)) return sql;
            // The conditions start with AND, and go after the WHERE clause, before any ORDER BY.
            Match order = Regex.Match(sql, OrderBy, Options);
            return sql.Insert(order.Success ? order.Index : sql.Length, " " + pWHERE);
        }

        public static string UpdateSqlExtension(string sql, string pSET, string pWHERE)
        {
            if (!string.IsNullOrEmpty(pSET))
            {
                sql = Regex.Replace(sql, @"(?<=^\s*UPDATE\s+\S+\s+SET\s).*?(?=\s(FROM|WHERE)\s)", m => pSET, Options);
            }
            return DeleteSqlExtension(sql, pWHERE);
        }
    }
}
