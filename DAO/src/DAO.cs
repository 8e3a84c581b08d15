using System;
using System.Collections.Generic;
using System.Data.SQLite;
using Util.Sqlite;

namespace DAO
{
    /// <summary>
    /// Base of the DAO classes: the main database and a plain statement run.
    /// </summary>
    public class DAO
    {
        public const String CONNECT_STR_MAIN = "data source=|DataDirectory|\\db\\main.db;";

        public static int executeNonQuery(String connStr, String sql)
        {
            return SqliteUtil.executeSql(connStr, sql);
        }

        /// <summary>
        /// Adds one parameter per id to the command and returns their names for an "in (...)" list.
        /// </summary>
        protected static String idParameters(SQLiteCommand command, List<int> ids)
        {
            List<String> names = new List<String>();
            for (int i = 0; i < ids.Count; i++)
            {
                names.Add("@id" + i);
                command.Parameters.AddWithValue("@id" + i, ids[i]);
            }
            return String.Join(",", names);
        }
    }
}
