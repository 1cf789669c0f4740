/*
 * An exception that keeps the input which failed to become an IP address, a byte array or a dotted
 * string, so that MoreFailureDetails can work out a reason later. Each constructor passes the
 * message to the base class. The two-argument constructors also set failedOn. The message-only
 * constructor leaves failedOn as UnSet, and the property then falls back to its generic text.
 */
using System;

namespace Utilities
{
    public class CannotMakeIpAddressFromDataException : SelvorioException
    {
        private enum FailedOnTypes { FailedOnString, FailedOnByteArray, UnSet };
        private FailedOnTypes failedOn = FailedOnTypes.UnSet;
        private string addrString = null;
        private byte[] addrByteArray;

        public CannotMakeIpAddressFromDataException(String s) : base(s)
        {

        }

        public CannotMakeIpAddressFromDataException(String s, byte[] b)
            : base(s) 
        {
            this.addrByteArray = b;
            this.failedOn = FailedOnTypes.FailedOnByteArray; 
        }

        public CannotMakeIpAddressFromDataException(String s, String str)
            : base(s) 
        {
            this.addrString = str;
            this.failedOn = FailedOnTypes.FailedOnString;
        }

        public string MoreFailureDetails
        {
            get
            {

                // The checks run again against the stored input, so the text reports the first
                // rule that input breaks; no cause is recorded at throw time.
                switch (failedOn)
                {
                    case FailedOnTypes.FailedOnByteArray:
                        if (addrByteArray == null) return "Byte array was null";
                        // A non-null array of length 4 passes both checks and gets the generic
                        // byte[] message.
                        if (addrByteArray.Length != 4) return "Cannot build with byte array that is not length of 4";

                        return "Unable to provide more detail for byte[] failure";
                    case FailedOnTypes.FailedOnString:
                        String s = "";

                        if (addrString == null) return "String was null";

                        if (addrString.Split('.').Length != 4) return "Must be four byte fields seperated by dots.";
                        s = "One of the byte entrys of ";
                        foreach (String s2 in addrString.Split('.'))
                        {
                            s += " " + s2;
                        }

                        s += " was not equal to one of or between 0 and 255";
                        return s;

                }
                return "Unable to provide more detail sorry.";
            }
            
            
        }

    }


}
