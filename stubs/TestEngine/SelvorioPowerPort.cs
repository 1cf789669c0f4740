// Stand-in for one output of a Selvorio power relay (Selvorio.Comm.SelvorioPowerRelay): it
// switches the supply of the device cabled to it and tells whether the supply is on.
namespace Selvorio.Comm.SelvorioPowerRelay
{
    public class SelvorioPowerPort
    {
        public string Name { get; private set; }

        /// <summary>True while the output supplies power; outputs start on.</summary>
        public bool IsOn { get; private set; }

        public SelvorioPowerPort(string name)
        {
            Name = name;
            IsOn = true;
        }

        public void SetPower(bool on)
        {
            IsOn = on;
        }
    }
}
