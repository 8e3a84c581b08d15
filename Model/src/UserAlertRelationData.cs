/*
 * Links a user to alerts by relation type, device type, device id and signal address.
 */
using Model.SolarType;

namespace Model
{
    public class UserAlertRelationData
    {
        public int id;
        public int userId;
        public EAlertRelationType relationType;
        public int deviceType;
        public int deviceId;
        public int signalAddress;
    }
}
