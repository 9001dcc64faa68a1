using System.Windows.Forms;
using Sony.DSS.HID;
using DSS.DeviceOperation;

namespace DSS.DeviceOperation
{
    public class HIDOperation
    {
        public ButtonType buttonType;
    }
}
