/*
 * Immutable id and name pair whose ToString returns only the name, so text displays of it show the
 * name.
 */
namespace QualeRo.Menu {

    internal class CLBDevice {

        public int deviceId { get; private set; }

        public string name { get; private set; }

        public CLBDevice(int deviceId, string name) {
            this.deviceId = deviceId;
            this.name = name;
        }

        public override string ToString() {
            return name;
        }
    }
}
