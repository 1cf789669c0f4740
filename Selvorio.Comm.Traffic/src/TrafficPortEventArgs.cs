/*
 * Carries the data for a traffic port event: the port address, the kind of event, a description
 * and a data string. All are set once in the constructor.
 */
using System;

namespace Selvorio.Comm.Traffic
{
    public class TrafficPortEventArgs : EventArgs
    {
        public ITrafficPortAddress Address { get; private set; }
        public TrafficPortEventType Action { get; private set; }
        public string Description { get; private set; }
        public string Data { get; private set; }

        public TrafficPortEventArgs(ITrafficPortAddress address, TrafficPortEventType action, string description, string data)
        {
            Address = address;
            Action = action;
            Description = description;
            Data = data;
        }
    }
}
