using System.Data.SQLite;

namespace SQLiteDAL
{
    public class SQLiteHelper
    {
        private SQLiteCommand command;

        public SQLiteHelper(SQLiteCommand command)
        {
            this.command = command;
        }

        /// <summary>
        /// Row id of the last insert on the command's connection.
        /// </summary>
        public long LastInsertRowId()
        {
            return command.Connection.LastInsertRowId;
        }
    }
}
