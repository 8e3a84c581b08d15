/*
 * Finds the users who should receive a given alert by filtering user-alert relation rows joined
 * with user contact details. getAllRecieverOfAlert picks a WHERE clause from the alert type and
 * wraps baseSql as a subquery. getData then runs the query on its own connection and turns each
 * row into a ViewAlertRelationUser. The connection string is held here rather than taken from
 * another class.
 */
using Model;
using Model.View;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DAO
{
    public class ViewAlertRelationUserDao
    {
        private const String connectStr = "data source=|DataDirectory|\\db\\main.db;";
        private const String viewName = "viewAlertRelationUser";

        /// <summary>
        /// Only relation rows whose userId equals a tbUser id come back, because the WHERE clause
        /// requires the match. tbUserAlertRelation.* comes first, so getData reads its columns from
        /// index 0, followed by the user's name, email and phone.
        /// </summary>
        private const String baseSql = @"select tbUserAlertRelation.*,tbUser.name,tbUser.email,tbUser.phone 
                                        from tbUserAlertRelation left join tbUser 
                                        where tbUserAlertRelation.userId=tbUser.id";

        /// <summary>
        /// Every branch keeps relations of kind ALL and DEVICE_ALL relations for the alert's
        /// device; the branches differ only in which narrower relation kind they also accept.
        /// </summary>
        public static List<ViewAlertRelationUser> getAllRecieverOfAlert(AlertData message)
        {
            List<ViewAlertRelationUser> result = new List<ViewAlertRelationUser>();

            String sql = String.Empty;
            switch (message.type)
            {
                case SolarType.AlertType.DEVICE:
                    // For online and offline alerts, relations of kind all match, and relations of
                    // kind device match for this alert's device.
                    sql = String.Format(@"select * from ({0}) where relationType = {1} or (relationType = {2} and deviceId = {3});",
                        baseSql,
                        (int)SolarType.EAlertRelationType.ALL,
                        (int)SolarType.EAlertRelationType.DEVICE_ALL,
                        message.deviceId);
                    break;
                // System alerts also accept DEVICE_FUNCTION_CODE_04 relations for the same device,
                // with no signal check.
                case SolarType.AlertType.SYSTEM:
                    sql = String.Format(@"select * from ({0}) 
                                        where relationType = {1} 
                                           or (relationType = {2} and deviceId = {3}) 
                                           or (relationType = {4} and deviceId = {5});",
                        baseSql,
                        (int)SolarType.EAlertRelationType.ALL,
                        (int)SolarType.EAlertRelationType.DEVICE_ALL,
                        message.deviceId,
                        (int)SolarType.EAlertRelationType.DEVICE_FUNCTION_CODE_04,
                        message.deviceId);
                    break;
                // Both signal types match DEVICE_FUNCTION_CODE_03 relations on both device and
                // signal address. For example, an alert with deviceId 7 and signalId 12 reaches a
                // user with relation (DEVICE_FUNCTION_CODE_03, 7, 12), but not one with
                // (DEVICE_FUNCTION_CODE_03, 7, 13).
                case SolarType.AlertType.SIGNAL04:
                case SolarType.AlertType.SIGNAL03:
                    sql = String.Format(@"select * from ({0}) 
                                        where relationType = {1} 
                                           or (relationType = {2} and deviceId = {3})
                                           or (relationType = {4} and deviceId = {5} and signalAddress = {6});",
                        baseSql,
                        (int)SolarType.EAlertRelationType.ALL,
                        (int)SolarType.EAlertRelationType.DEVICE_ALL,
                        message.deviceId,
                        (int)SolarType.EAlertRelationType.DEVICE_FUNCTION_CODE_03,
                        message.deviceId,
                        message.signalId);
                    break;
                // Same pattern as the previous branch, but matched against DEVICE_FUNCTION_CODE_02
                // relations.
                case SolarType.AlertType.SIGNAL02:
                case SolarType.AlertType.SIGNAL01:
                    sql = String.Format(@"select * from ({0}) 
                                        where relationType = {1} 
                                           or (relationType = {2} and deviceId = {3})
                                           or (relationType = {4} and deviceId = {5} and signalAddress = {6});",
                        baseSql,
                        (int)SolarType.EAlertRelationType.ALL,
                        (int)SolarType.EAlertRelationType.DEVICE_ALL,
                        message.deviceId,
                        (int)SolarType.EAlertRelationType.DEVICE_FUNCTION_CODE_02,
                        message.deviceId,
                        message.signalId);
                    break;
            }
            getData(sql, result);
            
            return result;
        }

        /// <summary>
        /// Appends to the caller's list instead of returning a new one.
        /// </summary>
        private static void getData(String sql, List<ViewAlertRelationUser> result)
        {
            using (var conn = new System.Data.SQLite.SQLiteConnection(connectStr))
            using (var command = new System.Data.SQLite.SQLiteCommand(sql, conn))
            {
                conn.Open();
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        ViewAlertRelationUser rel = new ViewAlertRelationUser();
                        // Indexes 0 to 5 assume tbUserAlertRelation has exactly these six integer
                        // columns in this order; each is read with GetInt32, so each must hold a
                        // value.
                        rel.id = reader.GetInt32(0);
                        rel.userId = reader.GetInt32(1);
                        rel.relationType = (SolarType.EAlertRelationType)(reader.GetInt32(2));
                        rel.deviceType = reader.GetInt32(3);
                        rel.deviceId = reader.GetInt32(4);
                        rel.signalAddress = reader.GetInt32(5);

                        // User columns are checked for NULL and mapped to null, so a user without
                        // a name, email or phone still yields a row.
                        rel.name = reader.IsDBNull(6) ? null : reader.GetString(6);
                        rel.email = reader.IsDBNull(7) ? null : reader.GetString(7);
                        rel.phone = reader.IsDBNull(8) ? null : reader.GetString(8);

                        result.Add(rel);
                    }
                }
            }
        }
    }
}
