using System.Drawing;
using System.Windows.Forms;

using Monitor;


namespace QualeRo.Device
{
    public class CSolarBase : UserControl
    {
        /// <summary>
        /// The id set at construction is all that is kept. The device is looked up again from
        /// MonitorManager each time it is read.
        /// </summary>
        protected int deviceId { get; private set;}

        protected Monitor.Device device{
            get{return MonitorManager.getInstance().getDevice(deviceId);}
        }

        public CSolarBase(int deviceId)
        {
            this.deviceId = deviceId;
        }

        /// <summary>
        /// Leaves deviceId at 0.
        /// </summary>
        public CSolarBase() : base() { }

        public virtual void solarRefresh()
        {
        }

        public virtual void solarClose()
        {
        }

        /// <summary>
        /// Fills the given size and sits 2 pixels below the parent's top edge.
        /// </summary>
        public virtual void adjustLocation(int width, int height)
        {
            this.Width = width;
            this.Height = height;
            this.Location = new Point(0, 2);
        }
    }
}
