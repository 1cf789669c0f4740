/*
 * Holds a controller module and a Bluetooth type, which defaults to Both, and reports itself by a
 * fixed name through ToString.
 */
using Selvorio.Comm.SerialPort;
using Utilities;

namespace Selvorio.Sqa.TestLibrary.TestSystem
{
    public class SelvorioBtBlePort
    {
        SelvorioControllerModule module;
        private BlueToothType Type { get; set; }

        public SelvorioBtBlePort(SelvorioControllerModule module, BlueToothType type = BlueToothType.Both)
        {
            this.module = module;
            this.Type = type;
        }

        public override string ToString()
        {
            return "Blue Tooth Port";
        }
    }
}
