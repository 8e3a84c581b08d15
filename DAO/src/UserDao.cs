using Model;
using SQLiteDAL;
using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace DAO
{
    public class UserDao : DAO
    {
        /// <summary>
        /// 获取所有用户
        /// </summary>
        public static List<UserData> getUsers()
        {
            List<UserData> result = new List<UserData>();
            String sql = "select id, name, email, phone from tbUser;";
            using (var conn = new SQLiteConnection(CONNECT_STR_MAIN))
            using (var command = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        UserData user = new UserData();
                        user.id = reader.GetInt32(0);
                        // name, email and phone may be NULL and come back as null.
                        user.name = reader.IsDBNull(1) ? null : reader.GetString(1);
                        user.email = reader.IsDBNull(2) ? null : reader.GetString(2);
                        user.phone = reader.IsDBNull(3) ? null : reader.GetString(3);
                        result.Add(user);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 添加用户，新 id 写回对象
        /// </summary>
        public static void insertUser(UserData user)
        {
            String sql = "insert into tbUser (name, email, phone) values (@name, @email, @phone);";
            using (var conn = new SQLiteConnection(CONNECT_STR_MAIN))
            using (var command = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                SQLiteHelper helper = new SQLiteHelper(command);
                command.Parameters.AddWithValue("@name", user.name);
                command.Parameters.AddWithValue("@email", user.email);
                command.Parameters.AddWithValue("@phone", user.phone);
                command.ExecuteNonQuery();
                // This is read on this connection before it closes, because the last insert rowid
                // is kept per connection.
                user.id = (int)(helper.LastInsertRowId());
            }
        }

        /// <summary>
        /// 删除用户及其报警关系
        /// </summary>
        public static void deleteUser(int id)
        {
            // Both statements run in one command and share @id. Relations are deleted first, and
            // the transaction makes the two deletes succeed or fail together.
            String sql = "delete from tbUserAlertRelation where userId = @id; delete from tbUser where id = @id;";
            using (var conn = new SQLiteConnection(CONNECT_STR_MAIN))
            using (var command = new SQLiteCommand(conn))
            {
                conn.Open();
                var transaction = conn.BeginTransaction();
                command.CommandText = sql;
                command.Parameters.AddWithValue("@id", id);
                command.ExecuteNonQuery();
                // If either delete throws, Commit is skipped and closing the connection leaves
                // both tables unchanged.
                transaction.Commit();
            }
        }
    }
}
