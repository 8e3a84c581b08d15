using Model;
using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace DAO
{
    public class UserAlertRelationDao : DAO
    {
        /// <summary>
        /// 保存用户的报警关系，全部成功或全部不保存
        /// </summary>
        public static void insertUserAlertRelationList(List<UserAlertRelationData> list)
        {
            String sql = @"insert into tbUserAlertRelation (userId, relationType, deviceType, deviceId, signalAddress)
                           values (@userId, @relationType, @deviceType, @deviceId, @signalAddress);";
            using (var conn = new SQLiteConnection(CONNECT_STR_MAIN))
            using (var command = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                // All inserts run in this transaction. An exception skips Commit, and closing the
                // connection then leaves none of the rows.
                var transaction = conn.BeginTransaction();
                foreach (UserAlertRelationData data in list)
                {
                    // The parameters are cleared on each pass, otherwise AddWithValue would add a
                    // second set with the same names.
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@userId", data.userId);
                    command.Parameters.AddWithValue("@relationType", (int)data.relationType);
                    command.Parameters.AddWithValue("@deviceType", data.deviceType);
                    command.Parameters.AddWithValue("@deviceId", data.deviceId);
                    command.Parameters.AddWithValue("@signalAddress", data.signalAddress);
                    command.ExecuteNonQuery();
                }
                // An empty list commits an empty transaction and saves nothing.
                transaction.Commit();
            }
        }

        /// <summary>
        /// 用户订阅的设备 id
        /// </summary>
        public static List<int> getDeviceIdsOfUser(int userId)
        {
            // Ids are not deduplicated: a user with several relations on one device gets that id
            // more than once.
            List<int> result = new List<int>();
            using (var conn = new SQLiteConnection(CONNECT_STR_MAIN))
            using (var command = new SQLiteCommand("select deviceId from tbUserAlertRelation where userId = @userId;", conn))
            {
                conn.Open();
                command.Parameters.AddWithValue("@userId", userId);
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                        result.Add(reader.GetInt32(0));
                }
            }
            return result;
        }
    }
}
