/*
 * Combines the relation fields of UserAlertRelationData with a user's name, email and phone in one
 * flat row.
 */
using Model.SolarType;

namespace Model.View
{
    public class ViewAlertRelationUser
    {
        public int id;
        public int userId;
        public EAlertRelationType relationType;
        public int deviceType;
        public int deviceId;
        public int signalAddress;

        public string name;
        public string email;
        public string phone;
    }
}
