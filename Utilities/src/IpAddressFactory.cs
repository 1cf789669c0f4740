using System;

namespace Utilities 
{
    public class IpAddressFactory
    {
        public IpAddress AllHosts
        {
            get { return new IpAddress(0xE0000001); } // 224.0.0.1 & 11100000.00000000.00000000.00000001 
        }

        public IpAddress AllRouters
        {
            get { return new IpAddress(0xE0000002); } // 224.0.0.2 
        }

        public IpAddress Igmp
        {
            get { return new IpAddress(0xE0000016); } // 224.0.0.22
        }

        public IpAddress Unspecified
        {
            get { return new IpAddress(0); } // 0.0.0.0
        }


        public IpAddress Multicast(Random r) //Random r must be given as param because .NET random is very poor and wont pass diehard test, MS-teams faults.
        {
            UInt32 addr = (UInt32)(r.Next(0x000000ff, 0x00ffffff) + 0xE0000001 + (r.Next(0, 16) << 24));
            return new IpAddress(addr);
        }

        public IpAddress Multicast(Random r, IpAddress lower, IpAddress upper) //make an IP between these two (lower inclusive, upper exclusive)
        {
            // Equal bounds return lower, since Next(0, 0) gives 0.
            UInt32 u = (UInt32)r.Next(0, (int)(upper.Address - lower.Address));
            return new IpAddress(u + lower.Address);
        }

        public IpAddress Unicast(Random r)  //Random r must be given as param because .NET random is very poor and wont pass diehard test, MS-teams faults.
        {
            UInt32 addr = (UInt32)(r.Next(0, 0x00ffffff) + 0xC0000000);
            return new IpAddress(addr);
        }

    }
}
