/*
 * Holds a single public ButtonType value, with no methods or other behavior.
 */
using System.Windows.Forms;
using DSS.DeviceOperation;

namespace DSS.DeviceOperation
{
    public class HIDOperation
    {
        /// <summary>
        /// Plain field, not a property; it starts at its type's default.
        /// </summary>
        public ButtonType buttonType;
    }
}
