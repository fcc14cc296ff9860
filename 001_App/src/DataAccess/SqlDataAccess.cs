/*
 * Holds one SqlConnection per instance, whose connection string comes from SiteCache.PageStore,
 * and runs SQL text through it to return scalars and DataTables, execute non-queries and batches,
 * and execute statements assembled from column-name and value arrays. Each query method opens the
 * shared connection if it is not already open and closes it at the end of its normal path, so
 * calls on one instance run one after another. Most failures are logged through ErrorLogger and
 * become null, an empty string or 0 instead of exceptions. ExecuteForEachResultRow looks up rows
 * and then uses either per-column ExecuteDelimitedQuery calls or ExecuteStoredProcedure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
namespace DataAccess
{
    /// <summary>
    /// Every method reaches the database through the Connection field and casts it to SqlConnection
    /// on each use.
    /// </summary>
    class SqlDataAccess
    {
        /// <summary>
        /// If reading the connection string or building the SqlConnection throws, the message is
        /// logged and Connection stays null.
        /// </summary>
        internal SqlDataAccess()
        {
            try
            {
                Connection = new SqlConnection(SiteCache.PageStore.ReadPageContent());
            }
            catch (Exception ex)
            {
                ErrorReporting.ErrorLogger.LogError(Resources.ResourceLookup.GetString(195346) + ex.Message);
            }
        }

        /// <summary>
        /// Typed as object. It is set once by the constructor and reused by every call, not created
        /// per query.
        /// </summary>
        internal object Connection;

        /// <summary>
        /// A static constructor, so Startup5.StaticInitializer.Initialize runs once, before the
        /// first instance is built or any static member is used.
        /// </summary>
        static SqlDataAccess()
        {
            Startup5.StaticInitializer.Initialize();
        }

        /// <summary>
        /// Adds the resource string 59486 to the front of each name that does not already start
        /// with it. It edits the caller's array in place and returns that same array. Example: with
        /// X as that string, {"A", X+"B"} becomes {X+"A", X+"B"}. A null entry throws from
        /// StartsWith.
        /// </summary>
        internal string[] NormalizeParameterNames(string[] names)
        {
            for (int i = 0; i < names.Length; i++)
            {
                string name = names[i];
                if (!name.StartsWith(Resources.ResourceLookup.GetString(59486)))
                {
                    name = Resources.ResourceLookup.GetString(59486) + name;
                }

                names[i] = name;
            }

            return names;
        }

        /// <summary>
        /// For each name that starts with the resource string 59486, exactly one leading character
        /// is removed, in place on the caller's array.
        /// </summary>
        internal string[] StripParameterPrefixes(string[] names)
        {
            for (int i = 0; i < names.Length; i++)
            {
                string name = names[i];
                if (name.StartsWith(Resources.ResourceLookup.GetString(59486)))
                {
                    name = name.Substring(1);
                }

                names[i] = name;
            }

            return names;
        }

        /// <summary>
        /// Returns an empty string when ExecuteScalar2 gives null, which happens both for no row
        /// and after a logged error. A DBNull result also turns into an empty string through
        /// ToString.
        /// </summary>
        internal string ExecuteScalarText(string sql)
        {
            object result = ExecuteScalar2(sql);
            if (result == null)
                return "";
            else
                return result.ToString();
        }

        /// <summary>
        /// Opens the connection if needed and returns the first column of the first row. On an
        /// exception, the message and SQL text are logged and null is returned, and the Close and
        /// Dispose calls are not reached.
        /// </summary>
        internal object ExecuteScalar2(string sql)
        {
            object result = null;
            try
            {
                SqlCommand cmd = new SqlCommand(sql, (SqlConnection)Connection);
                if (((SqlConnection)Connection).State != ConnectionState.Open)
                    ((SqlConnection)Connection).Open();
                result = cmd.ExecuteScalar();
                ((SqlConnection)Connection).Close();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                ErrorReporting.ErrorLogger.LogError(Resources.ResourceLookup.GetString(195372) + ex.Message + sql);
            }

            return result;
        }

        internal DataTable GetDataTable(string sql)
        {
            try
            {
                DataTable result = new DataTable();
                SqlDataAdapter da = new SqlDataAdapter(sql, (SqlConnection)Connection);
                // Fill opens a closed connection itself and closes it afterwards, so no Open is
                // needed. The Close call also closes a connection that was already open
                // beforehand.
                da.Fill(result);
                ((SqlConnection)Connection).Close();
                da.Dispose();
                return result;
            }
            catch (Exception ex)
            {
                ErrorReporting.ErrorLogger.LogError(Resources.ResourceLookup.GetString(195408) + ex.Message + sql);
                // Failure yields null rather than an empty table, so callers must check for null
                // before reading Rows.
                return null;
            }
        }

        /// <summary>
        /// The names in a receive the 59486 prefix before binding, and v is matched to a by index,
        /// so v needs at least a.Length entries. When a is null, the SQL runs with no parameters
        /// and v is ignored.
        /// </summary>
        internal DataTable GetDataTableWithParameters(string sql, string[] a, object[] v)
        {
            if (a != null)
                a = NormalizeParameterNames(a);
            try
            {
                SqlCommand cmd = new SqlCommand(sql, (SqlConnection)Connection);
                if (a != null)
                {
                    for (int i = 0; i < a.Length; i++)
                    {
                        cmd.Parameters.Add(new SqlParameter(a[i], v[i]));
                    }
                }
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                DataTable dt = new DataTable();
                da.Fill(dt);
                ((SqlConnection)Connection).Close();
                cmd.Dispose();
                da.Dispose();
                return dt;
            }
            catch (Exception ex)
            {
                ErrorReporting.ErrorLogger.LogError(Resources.ResourceLookup.GetString(195438) + ex.Message + sql);
                return null;
            }
        }

        internal int ExecuteCommand(string sql)
        {
            SqlCommand cmd;
            int x;
            cmd = new SqlCommand(sql, (SqlConnection)Connection);
            // Open sits outside the try, so a failure to open reaches the caller, while a failing
            // ExecuteNonQuery is reported and counted as 0 rows.
            if (((SqlConnection)Connection).State != ConnectionState.Open)
            {
                ((SqlConnection)Connection).Open();
            }

            // A timeout of 500 seconds, compared with the SqlCommand default of 30.
            cmd.CommandTimeout = 500;
            try
            {
                x = cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ErrorReporting.ErrorLogger.ReportError(Resources.ResourceLookup.GetString(195466) + sql + ex.Message);
                x = 0;
            }

            ((SqlConnection)Connection).Close();
            // The Close before this return is outside the try, so the connection is closed after
            // both success and failure.
            return x;
        }

        /// <summary>
        /// Runs each statement on one open connection, keeps going after a failure, and builds a
        /// text log. Each success adds resource 195494 plus the affected-row count, and each
        /// failure adds resource 195506 plus the message, with resource 3954 after either. An empty
        /// list opens and closes the connection and returns an empty string.
        /// </summary>
        internal string ExecuteBatch(List<string> lstSql)
        {
            if (((SqlConnection)Connection).State != ConnectionState.Open)
                ((SqlConnection)Connection).Open();
            string result = "";
            foreach (string sql in lstSql)
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sql, (SqlConnection)Connection);
                    cmd.CommandTimeout = 500;
                    int e = cmd.ExecuteNonQuery();
                    result = result + Resources.ResourceLookup.GetString(195494) + e.ToString() + Resources.ResourceLookup.GetString(3954);
                }
                catch (Exception ex)
                {
                    result = result + Resources.ResourceLookup.GetString(195506) + ex.Message + Resources.ResourceLookup.GetString(3954);
                }
            }

            // A failing statement does not close the connection, so this single check after the
            // loop covers every path.
            if (((SqlConnection)Connection).State != ConnectionState.Closed)
                ((SqlConnection)Connection).Close();
            return result;
        }

        /// <summary>
        /// Binds each a[i] to v[i] exactly as given, with no prefix added, so the names must
        /// already match the SQL text. On error it logs and returns 0 without reaching Close.
        /// </summary>
        internal int ExecuteNonQueryWithParameters(string sql, string[] a, object[] v)
{
    int x;
    try
    {
        SqlCommand cmd = new SqlCommand(sql, (SqlConnection)Connection);
        if (((SqlConnection)Connection).State != ConnectionState.Open)
        {
            ((SqlConnection)Connection).Open();
        }

        cmd.CommandTimeout = 500;
        if (a != null)
        {
            for (int i = 0; i < a.Length; i++)
            {
                cmd.Parameters.Add(new SqlParameter(a[i], v[i]));
            }
        }

        x = cmd.ExecuteNonQuery();
        ((SqlConnection)Connection).Close();
        return x;
    }
    catch (Exception ex)
    {
        ErrorReporting.ErrorLogger.LogError(Resources.ResourceLookup.GetString(195524) + ex.Message + sql);
    }

    return 0;
}

        /// <summary>
        /// Strips the names, then builds resource 195552, the table name and resource 195582. Each
        /// column is followed by resource 4176, then comes resource 195590, then each column again
        /// with the 59486 prefix and 4176. Resource 59410 ends the text, and every occurrence of
        /// resource 195612 is replaced by resource 59410. Example: a = {X+"Id", "Name"} becomes
        /// {"Id", "Name"}, so both lists name Id and then Name.
        /// </summary>
        internal int ExecuteParameterizedBatch(string table, string[] a, object[] v)
        {
            try
            {
                a = StripParameterPrefixes(a);
                string sql = Resources.ResourceLookup.GetString(195552) + table + Resources.ResourceLookup.GetString(195582);
                foreach (string field in a)
                {
                    sql = sql + field + Resources.ResourceLookup.GetString(4176);
                }

                sql = sql + Resources.ResourceLookup.GetString(195590);
                foreach (string field in a)
                {
                    sql = sql + Resources.ResourceLookup.GetString(59486) + field + Resources.ResourceLookup.GetString(4176);
                }

                sql = sql + Resources.ResourceLookup.GetString(59410);
                sql = sql.Replace(Resources.ResourceLookup.GetString(195612), Resources.ResourceLookup.GetString(59410));
                SqlCommand cmd = new SqlCommand(sql, (SqlConnection)Connection);
                // The loop runs over v, not a, so v must not be longer than a. Names beyond
                // v.Length appear in the SQL text but receive no parameter.
                for (int i = 0; i < v.Length; i++)
                {
                    cmd.Parameters.Add(new SqlParameter(Resources.ResourceLookup.GetString(59486) + a[i], v[i]));
                }

                if (((SqlConnection)Connection).State != ConnectionState.Open)
                {
                    ((SqlConnection)Connection).Open();
                }

                cmd.CommandTimeout = 500;
                int e = cmd.ExecuteNonQuery();
                ((SqlConnection)Connection).Close();
                return e;
            }
            catch (Exception ex)
            {
                ErrorReporting.ErrorLogger.LogError(Resources.ResourceLookup.GetString(195620) + ex.Message + table);
                return 0;
            }
        }

        /// <summary>
        /// Builds and runs the same statement text as ExecuteParameterizedBatch. It then reuses the
        /// same command, still on the open connection, to run resource query 195648 and stores its
        /// scalar in insertedID.
        /// </summary>
        internal int ExecuteWithOutput(string table, string[] a, object[] v, out int insertedID)
        {
            SqlCommand cmd;
            try
            {
                a = StripParameterPrefixes(a);
                string sql = Resources.ResourceLookup.GetString(195552) + table + Resources.ResourceLookup.GetString(195582);
                foreach (string field in a)
                {
                    sql = sql + field + Resources.ResourceLookup.GetString(4176);
                }

                sql = sql + Resources.ResourceLookup.GetString(195590);
                foreach (string field in a)
                {
                    sql = sql + Resources.ResourceLookup.GetString(59486) + field + Resources.ResourceLookup.GetString(4176);
                }

                sql = sql + Resources.ResourceLookup.GetString(59410);
                sql = sql.Replace(Resources.ResourceLookup.GetString(195612), Resources.ResourceLookup.GetString(59410));
                cmd = new SqlCommand(sql, (SqlConnection)Connection);
                for (int i = 0; i < v.Length; i++)
                {
                    cmd.Parameters.Add(new SqlParameter(Resources.ResourceLookup.GetString(59486) + a[i], v[i]));
                }

                if (((SqlConnection)Connection).State != ConnectionState.Open)
                {
                    ((SqlConnection)Connection).Open();
                }

                cmd.CommandTimeout = 500;
                int result = cmd.ExecuteNonQuery();
                cmd.CommandText = Resources.ResourceLookup.GetString(195648);
                // A null scalar converts to 0. A DBNull scalar throws InvalidCastException, which
                // the catch logs, and insertedID is then reported as 0.
                insertedID = Convert.ToInt32(cmd.ExecuteScalar());
                ((SqlConnection)Connection).Close();
                return result;
            }
            catch (Exception ex)
            {
                ErrorReporting.ErrorLogger.LogError(Resources.ResourceLookup.GetString(195688) + ex.Message + table);
            }

            // An out parameter must be set on every path, and only the catch path reaches this
            // line, so a failure reports 0 rows and id 0.
            insertedID = 0;
            return 0;
        }

        /// <summary>
        /// Builds the same statement text as ExecuteParameterizedBatch, then appends resource
        /// 195714 and adds an Int output parameter named by resource 195770 after the inputs.
        /// </summary>
        internal int ExecuteStoredProcedure(string table, string[] a, object[] v)
{
    int result;
    try
    {
        a = StripParameterPrefixes(a);
        // This loop repeats the one-character strip on any name that still starts with the 59486
        // string, so a name carrying that prefix twice loses both.
        for (int k = 0; k < a.Length; k++)
        {
            if (a[k].StartsWith(Resources.ResourceLookup.GetString(59486)))
            {
                a[k] = a[k].Substring(1);
            }
        }

        string sql = Resources.ResourceLookup.GetString(195552) + table + Resources.ResourceLookup.GetString(195582);
        foreach (string field in a)
        {
            sql = sql + field + Resources.ResourceLookup.GetString(4176);
        }

        sql = sql + Resources.ResourceLookup.GetString(195590);
        foreach (string field in a)
        {
            sql = sql + Resources.ResourceLookup.GetString(59486) + field + Resources.ResourceLookup.GetString(4176);
        }

        sql = sql + Resources.ResourceLookup.GetString(59410);
        sql = sql.Replace(Resources.ResourceLookup.GetString(195612), Resources.ResourceLookup.GetString(59410));
        sql = sql + Resources.ResourceLookup.GetString(195714);
        SqlCommand cmd = new SqlCommand(sql, (SqlConnection)Connection);
        for (int i = 0; i < v.Length; i++)
        {
            cmd.Parameters.Add(new SqlParameter(Resources.ResourceLookup.GetString(59486) + a[i], v[i]));
        }

        SqlParameter idParameter = cmd.Parameters.Add(Resources.ResourceLookup.GetString(195770), SqlDbType.Int, 4);
        idParameter.Direction = ParameterDirection.Output;
        if (((SqlConnection)Connection).State != ConnectionState.Open)
        {
            ((SqlConnection)Connection).Open();
        }

        cmd.CommandTimeout = 500;
        result = cmd.ExecuteNonQuery();
        // If rows were affected, the return value becomes the output parameter's value instead of
        // the row count. With 0 rows, 0 is returned.
        if (result > 0)
        {
            result = Convert.ToInt32(cmd.Parameters[Resources.ResourceLookup.GetString(195770)].Value);
        }

        ((SqlConnection)Connection).Close();
        return result;
    }
    catch (Exception ex)
    {
        ErrorReporting.ErrorLogger.LogError(Resources.ResourceLookup.GetString(195786) + ex.Message + table);
    }

    return 0;
}

        /// <summary>
        /// Builds resource 195826, the table name and resource 195846, then for each field resource
        /// 3960, the field, resource 195862, the field again and resource 4176. It then appends
        /// resource 50 and the where text unchanged, and passes the stripped names and the values
        /// to ExecuteNonQueryWithParameters.
        /// </summary>
        internal int ExecuteDelimitedQuery(string table, string[] f, object[] v, string where)
        {
            try
            {
                f = StripParameterPrefixes(f);
                string sql = Resources.ResourceLookup.GetString(195826) + table + Resources.ResourceLookup.GetString(195846);
                for (int i = 0; i < f.Length; i++)
                {
                    sql = sql + Resources.ResourceLookup.GetString(3960) + f[i] + Resources.ResourceLookup.GetString(195862) + f[i] + Resources.ResourceLookup.GetString(4176);
                }

                string sql2 = sql;
                char[] trimChars = new char[1];
                trimChars[0] = ',';
                // TrimEnd removes all trailing ',' characters. Any other trailing character stops
                // the trim.
                sql = sql2.TrimEnd(trimChars);
                sql = sql + Resources.ResourceLookup.GetString(50) + where;
                return ExecuteNonQueryWithParameters(sql, f, v);
            }
            catch (Exception ex)
            {
                ErrorReporting.ErrorLogger.LogError(Resources.ResourceLookup.GetString(195872) + ex.Message + table);
            }

            return 0;
        }

        /// <summary>
        /// Looks up rows using resource 195900, the table name, resource 50 and where. Exactly one
        /// row sends each field and value pair to its own ExecuteDelimitedQuery call. Zero rows,
        /// several rows or a null table from a failed lookup go to ExecuteStoredProcedure with all
        /// fields at once.
        /// </summary>
        internal int ExecuteForEachResultRow(string table, string[] f, object[] v, string where)
{
    DataTable dt;
    int x;
    try
    {
        f = StripParameterPrefixes(f);
        dt = GetDataTable(Resources.ResourceLookup.GetString(195900) + table + Resources.ResourceLookup.GetString(50) + where);
        if (dt != null && dt.Rows.Count == 1)
        {
            int cnt = 0;
            for (int i = 0; i < f.Length; i++)
            {
                cnt = cnt + ExecuteDelimitedQuery(table, new string[] { f[i] }, new object[] { v[i] }, where);
            }

            // Averages the per-field counts with integer division: three fields affecting 1, 1 and
            // 1 rows give 3/3 = 1, while 1, 1 and 0 give 2/3 = 0. An empty f divides by zero, and
            // the catch then returns 0.
            x = Convert.ToInt16(cnt / f.Length);
        }
        else
        {
            x = ExecuteStoredProcedure(table, f, v);
        }
    }
    catch (Exception ex)
    {
        ErrorReporting.ErrorLogger.LogError(Resources.ResourceLookup.GetString(195932) + ex.Message + table);
        return 0;
    }

    return x;
}
    }
}
