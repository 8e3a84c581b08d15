/*
 * Runs SQL against a SQLite database and checks whether a table or column exists by querying
 * sqlite_master. Each method opens its own connection from connStr and disposes it before
 * returning. The calls share no state and need no set-up order.
 */
using System;
using System.Data.SQLite;

namespace Util.Sqlite
{
    public class SqliteUtil
    {
        /// <summary>
        /// Template for string.Format with the table name as {0}; the checks below use the
        /// parameterized forms instead.
        /// </summary>
        public const String SQL_IS_TABLE_EXIST = "SELECT COUNT(*) FROM sqlite_master where type='table' and name='{0}';";

        public const String SQL_IS_COLUMN_EXIST = "select * from sqlite_master where name='tablename' and sql like '%fieldname%';";

        private const String SQL_IS_TABLE_EXIST_BY_PARAM = "SELECT COUNT(*) FROM sqlite_master where type='table' and name=@tableName;";

        private const String SQL_IS_COLUMN_EXIST_BY_PARAM = "select COUNT(*) from sqlite_master where name=@tableName and sql like @columnPattern;";

        public static Int32 executeSql(String connStr, String sql)
        {
            using (SQLiteConnection conn = new SQLiteConnection(connStr))
            {
                conn.Open();
                using (SQLiteCommand command = new SQLiteCommand(conn))
                {
                    command.CommandText = sql;
                    // Returns the count ExecuteNonQuery reports for rows changed by the statement.
                    return command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 判断指定表名的表是否存在
        /// </summary>
        public static Boolean tabbleIsExist(String connStr,String tableName)
        {
            using (SQLiteConnection conn = new SQLiteConnection(connStr))
            {
                conn.Open();
                using (SQLiteCommand command = new SQLiteCommand(conn))
                {
                    command.CommandText = SQL_IS_TABLE_EXIST_BY_PARAM;
                    // A null name is bound as SQL NULL, which never equals a name, so the count is
                    // 0 and false is returned.
                    command.Parameters.AddWithValue("@tableName", (object)tableName ?? DBNull.Value);
                    int result = Convert.ToInt32(command.ExecuteScalar());
                    // Any nonzero count means true.
                    if (result == 0)
                    {
                        return false;
                    }
                    return true;
                }
            }
        }

        /// <summary>
        /// 判断表中指定列是否存在
        /// </summary>
        public static Boolean columnIsExist(String connStr, String tableName, String columnName)
        {
            using (SQLiteConnection conn = new SQLiteConnection(connStr))
            {
                conn.Open();
                using (SQLiteCommand command = new SQLiteCommand(conn))
                {
                    command.CommandText = SQL_IS_COLUMN_EXIST_BY_PARAM;
                    command.Parameters.AddWithValue("@tableName", (object)tableName ?? DBNull.Value);
                    // Matches columnName as a substring of the table's stored CREATE statement, so
                    // id also matches a statement containing only userid; a null columnName gives
                    // %% and matches any existing table.
                    command.Parameters.AddWithValue("@columnPattern", "%" + columnName + "%");
                    int result = Convert.ToInt32(command.ExecuteScalar());
                    if (result == 0)
                    {
                        return false;
                    }
                    return true;
                }
            }
        }
    }
}
