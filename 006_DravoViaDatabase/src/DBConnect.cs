/*
 * Wraps one SqlConnection and a current SqlCommand that callers replace, fill with parameters and
 * then run through the execute methods. NewCommand replaces the command and drops any parameters
 * added earlier, so parameters must be added after it. Each execute method opens the command's
 * connection first and closes it in a finally block, so a failed query still closes it. WriteCmd
 * performs no query; it renders the current command and its parameters as a standalone T-SQL
 * script. Timeouts come from Constant.TimeOutDBCommand, read as seconds.
 */
using System.Data;
using System.Text.RegularExpressions;
using System.Text;
using Microsoft.Data.SqlClient;
using DravoVia.Database.Extensions;

namespace DravoVia.Database
{
    public sealed class DBConnect : IDisposable
    {
        private SqlConnection _connection;
        private bool disposedValue;
        private SqlCommand _cmd;
        /// <summary>
        /// Held in milliseconds and divided by 1000 wherever a timeout is set. Both constructors
        /// overwrite the 60000 default.
        /// </summary>
        private int _time_out_exec = (60 * 1000);
        public string connectionString { get; set; }
        public DBConnect(string connectionString) {
            // Treats the constant as seconds: a value of 30 gives 30000 here and a CommandTimeout
            // of 30.
            _time_out_exec = (Convert.ToInt32(Constant.TimeOutDBCommand) * 1000);
            this.connectionString = connectionString;
            this._connection = new SqlConnection(this.connectionString);
            // This command has no connection until NewCommand runs, and OpenDb does nothing for a
            // command without one.
            this._cmd = new SqlCommand();
            this._cmd.CommandTimeout = _time_out_exec / 1000;
        }

        public DBConnect(string dataSource, string catalogDB, string userid, string password)
        {
            _time_out_exec = (Convert.ToInt32(Constant.TimeOutDBCommand) * 1000);
            // Joins the four parts into a SqlClient connection string, inserting each value as
            // given.
            StringBuilder sb = new StringBuilder();
            sb.Append("Data Source=" + dataSource + ";");
            sb.Append("Initial Catalog=" + catalogDB + ";");
            sb.Append("User id=" + userid + ";");
            sb.Append("Password=" + password + ";");
            // Sets the connect timeout a fifteenth below the command timeout, using integer
            // division: 60 seconds gives 60 - 4 = 56, and 30 gives 30 - 2 = 28.
            sb.Append("Connect Timeout=" + ((_time_out_exec / 1000) - (_time_out_exec / 1000 / 15)) + ";");

            this.connectionString = sb.ToString();
            this._connection = new SqlConnection(this.connectionString);
            this._cmd = new SqlCommand();
            this._cmd.CommandTimeout = _time_out_exec / 1000;
        }

        /// <summary>
        /// Returns whichever command is current. Any reference a caller keeps goes stale on the
        /// next NewCommand.
        /// </summary>
        public SqlCommand cmd
        {
            get { return this._cmd; }
        }

        public string WriteCmd(string sqlstring)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("DECLARE @p_result varchar(50);");
            sb.AppendLine("SET @p_result = '';");
            sb.AppendLine("");

            foreach (SqlParameter item in cmd.Parameters)
            {
                if (item.Direction == ParameterDirection.Input)
                {
                    // String types become varchar of the parameter's Size with quotes doubled:
                    // @name, Size 20, value O'Hara gives DECLARE @name varchar(20); SET @name =
                    // 'O''Hara';.
                    if (item.SqlDbType == SqlDbType.NVarChar || item.SqlDbType == SqlDbType.NText || item.SqlDbType == SqlDbType.NChar || item.SqlDbType == SqlDbType.VarChar || item.SqlDbType == SqlDbType.Char)
                    {
                        sb.AppendLine(string.Format("DECLARE @{0} varchar({1});", item.ParameterName.Replace("@", ""), item.Size));
                        sb.AppendLine(string.Format("SET @{0} = '{1}';", item.ParameterName.Replace("@", ""), EscapeLiteral(item.Value)));
                    }
                    else if (item.SqlDbType == SqlDbType.Date || item.SqlDbType == SqlDbType.DateTime || item.SqlDbType == SqlDbType.DateTime2)
                    {
                        sb.AppendLine(string.Format("DECLARE @{0} DATETIME;", item.ParameterName.Replace("@", "")));
                        // The cast requires the value to be a boxed DateTime.
                        sb.AppendLine(string.Format("SET @{0} = '{1}';", item.ParameterName.Replace("@", ""), StringUtil.CorrectDateTimeForSql((DateTime)item.Value)));
                    }
                    else
                    {
                        // The SQL type is the enum name in lower case, so Int with value 5 gives
                        // DECLARE @qty int; SET @qty = '5';.
                        sb.AppendLine(string.Format("DECLARE @{0} {2}; SET @{0} = '{1}';"
                            , item.ParameterName.Replace("@", "")
                            , EscapeLiteral(item.Value)
                            , item.SqlDbType.ToString().ToLower()
                            )
                        );
                    }
                }
                else if (item.Direction == ParameterDirection.Output)
                {
                    // The declared name is the literal output, whatever the parameter is called.
                    sb.AppendLine(string.Format("DECLARE @{0} varchar(50);", "output"));
                }
            }

            sb.AppendLine("");
            
            string sqlurl = Regex.Replace(sqlstring, "@p_result", "@p_result").Trim();

            // Splits statements joined after a quote: ';select becomes '; then select on a new
            // line.
            var sqlnext = Regex.Replace(sqlurl, "';select", "';\nselect").Trim();
            var sqlnext2 = Regex.Replace(sqlnext,"','select", "',\n'select");
            foreach (SqlParameter item in cmd.Parameters)
            {
                if (item.Direction == ParameterDirection.Input)
                {
                    // Input parameters stay as variable references backed by the declarations
                    // above. A name without a leading @ gains one, so id becomes @id.
                    sqlnext2 = Regex.Replace(sqlnext2, item.ParameterName, "@"+item.ParameterName.Replace("@", "")).Trim();
                    continue;
                }
                    // From here on, only parameters that are not Input are handled. National
                    // string types are inlined as N'...' literals.
                    if (item.SqlDbType == SqlDbType.NVarChar || item.SqlDbType == SqlDbType.NText || item.SqlDbType == SqlDbType.NChar)
                {
                    sqlnext2 = sqlnext2.Replace(item.ParameterName, "N'" + EscapeLiteral(item.Value) + "'").Trim();
                    continue;
                }

                object pval = item.Value;
                // The whole-word test runs on sqlurl, the text before the select splitting. An
                // empty or null value becomes the text null.
                if (Regex.Match(sqlurl, item.ParameterName + "\\b").Success)
                {
                    if ((item.Value ?? "").ToString() == "") pval = "null";

                    if (item.SqlDbType == SqlDbType.Int || item.SqlDbType == SqlDbType.Decimal || item.SqlDbType == SqlDbType.Float || item.SqlDbType == SqlDbType.Bit)
                    {
                        // Numeric and bit values are inlined bare: Int 7 gives 7, and a null value
                        // gives the SQL keyword null.
                        sqlnext2 = sqlnext2.Replace(item.ParameterName, pval + "").Trim();
                    }
                    else
                    {
                        var localPval = pval;
                        // Other types are quoted, so a null varchar here becomes the string 'null'
                        // rather than SQL NULL.
                        sqlnext2 = Regex.Replace(sqlnext2, item.ParameterName + "\\b", delegate { return string.Format("'{0}'", localPval.ToString().Replace("'","''")); }).Trim();
                    }
                }
                else if (item.SqlDbType == SqlDbType.NVarChar || item.SqlDbType == SqlDbType.NText || item.SqlDbType == SqlDbType.NChar || item.SqlDbType == SqlDbType.VarChar || item.SqlDbType == SqlDbType.Char)
                {
                    // Reached when the name is not found as a whole word. The replacement has no
                    // word boundary and inserts the escaped value in quotes.
                    sqlnext2 = Regex.Replace(sqlnext2, item.ParameterName, delegate { return string.Format("'{0}'", EscapeLiteral(item.Value)); }).Trim();
                }
                else if (item.SqlDbType == SqlDbType.Date || item.SqlDbType == SqlDbType.DateTime || item.SqlDbType == SqlDbType.DateTime2)
                {
                    // Uses the string overload of CorrectDateTimeForSql on the value's text and
                    // wraps the result in quotes.
                    sqlnext2 = sqlnext2.Replace(item.ParameterName, ("'" + StringUtil.CorrectDateTimeForSql((item.Value ?? "").ToString()) + "'")).Trim();
                }
                else
                {
                    // Inlines the value's raw text, and null becomes an empty string.
                    sqlnext2 = sqlnext2.Replace(item.ParameterName, (item.Value ?? "").ToString()).Trim();
                }
            }
            sb.AppendLine(sqlnext2);
            sb.AppendLine("");
            // @p_result is still the empty string set at the top unless the inlined SQL assigns
            // it.
            sb.AppendLine("SELECT @p_result as p_result");
            return sb.ToString();
        }

        /// <summary>
        /// Turns null into an empty string and doubles single quotes so the value fits inside a
        /// '...' literal.
        /// </summary>
        private static string EscapeLiteral(object value)
        {
            return (value ?? "").ToString().Replace("'", "''");
        }

        public void NewCommand(string sqlString)
        {
            // Replaces the previous command along with its parameters and binds it to the shared
            // connection.
            this._cmd = new SqlCommand(sqlString, this._connection);
            this._cmd.CommandTimeout = _time_out_exec / 1000;
        }

        /// <summary>
        /// This timeout is used as seconds directly, without the millisecond conversion.
        /// </summary>
        public void NewCommand(string sqlString, int timeout)
        {
            this._cmd = new SqlCommand(sqlString, this._connection);
            this._cmd.CommandTimeout = timeout;
        }

        /// <summary>
        /// Direction stays at the SqlParameter default, Input, and Size is not set.
        /// </summary>
        public void AddSqlParam(string parameterName, SqlDbType sqlType, object value)
        {
            SqlParameter param = new SqlParameter();
            param.ParameterName = parameterName;
            param.SqlDbType = sqlType;
            param.Value = value;

            this._cmd.Parameters.Add(param);
        }

        public void AddSqlParamOutput(string parameterName, SqlDbType sqlType, ParameterDirection dir = ParameterDirection.Output)
        {
            SqlParameter param = new SqlParameter();
            param.ParameterName = parameterName;
            param.SqlDbType = sqlType;
            param.Direction = dir;

            this._cmd.Parameters.Add(param);
        }

        /// <summary>
        /// Size matters for variable-length output types such as varchar.
        /// </summary>
        public void AddSqlParamOutput(string parameterName, SqlDbType sqlType, int size, ParameterDirection dir = ParameterDirection.Output)
        {
            SqlParameter param = new SqlParameter();
            param.ParameterName = parameterName;
            param.SqlDbType = sqlType;
            param.Direction = dir;
            param.Size = size;

            this._cmd.Parameters.Add(param);
        }

        /// <summary>
        /// Runs on a fresh SqlConnection built from the same connection string and disposed at the
        /// end. OpenDb and CloseDb act on it because it becomes cmd.Connection.
        /// </summary>
        public DataTable executeDataTable(string sqlString)
        {
            this.NewCommand(sqlString);
            DataTable dt = new DataTable();

            using (SqlConnection conn = new SqlConnection(this._connection.ConnectionString))
            {
                cmd.Connection = conn; 

                using (SqlDataAdapter adapter = new SqlDataAdapter(this.cmd))
                {
                    try
                    {
                        OpenDb();
                        adapter.Fill(dt);
                    }
                    finally
                    {
                        CloseDb();
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// The lock serialises callers of this overload on the shared connection. The command
        /// timeout is doubled, so 30 becomes 60 seconds.
        /// </summary>
        public DataTable executeDataTable(string commandString, int timeout)
        {
            DataTable dt = new DataTable();

            lock (_connection)
            {
                this.NewCommand(commandString, (timeout * 2));
                this._cmd.Connection = this._connection;
                SqlDataAdapter adapter = new SqlDataAdapter(this._cmd);

                try
                {
                    this.OpenDb();
                    adapter.Fill(dt);
                }
                finally
                {
                    this.CloseDb();
                }
            }

            return dt;
        }

        public object executeScalar(string commandString)
        {
            object result;

            // The loop runs exactly once: an exception leaves through the finally block, and
            // otherwise the break ends it.
            while (true)
            {
                this.NewCommand(commandString);

                try
                {
                    this.OpenDb();
                    result = this._cmd.ExecuteScalar();
                }
                finally
                {
                    this.CloseDb();
                }
                
                break;
            }
            return result;
        }

        /// <summary>
        /// Runs the current command as built, keeping parameters added since the last NewCommand.
        /// </summary>
        public object executeScalar()
        {
            object result;
            
            try
            {
                this.OpenDb();
                result = this._cmd.ExecuteScalar();
            }
            finally
            {
                this.CloseDb();
            }

            return result;
        }

        public int executeNonQuery(string commandString)
        {
            int result;
            this.NewCommand(commandString);
            try
            {
                this.OpenDb();
                result = this._cmd.ExecuteNonQuery();
            }
            finally
            {
                this.CloseDb();
            }

            return result;
        }

        /// <summary>
        /// Like the parameterless executeScalar, this keeps the current command and its parameters
        /// and returns the number of rows affected.
        /// </summary>
        public int executeNonQuery(bool showMessage = false)
        {
            int result;
            try
            {
                this.OpenDb();
                result = this._cmd.ExecuteNonQuery();
            }
            finally
            {
                this.CloseDb();
            }

            return result;
        }

        /// <summary>
        /// Unlike the other execute methods, this neither opens nor closes the connection, and the
        /// returned reader is left for the caller to close.
        /// </summary>
        public SqlDataReader executeReader(string commandString)
        {
            this.NewCommand(commandString);
            return this._cmd.ExecuteReader();
        }

        #region IDisposable Implementation
        ~DBConnect()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Managed objects are released only when disposing is true; the finalizer path touches
        /// none. The flag is set either way, so repeat calls do nothing.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (!this.disposedValue)
            {
                if (disposing)
                {
                    _connection.Close();
                    _cmd.Dispose();
                    _connection.Dispose();
                }
            }
            this.disposedValue = true;
        }

        /// <summary>
        /// Implemented explicitly, so callers reach it through IDisposable, for example with a
        /// using statement.
        /// </summary>
        void IDisposable.Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// Opens whatever connection the current command carries. The paired CloseDb in each
        /// finally block matters because opening an already open SqlConnection throws.
        /// </summary>
        private void OpenDb()
        {
            if (_cmd != null)
            {
                if (_cmd.Connection != null)
                {
                    _cmd.Connection.Open();
                }
            }
        }
        private void CloseDb()
        {
            if (_cmd != null)
            {
                if (_cmd.Connection != null)
                {
                    _cmd.Connection.Close();
                }
            }
        }
    }
}
