using System;
using System.Linq;

using Utilities;

namespace Selvorio.Comm.SerialPort
{
    /// <summary>
    /// Class for filtering out ANSI escape character sequences.
    /// </summary>
    public class AnsiEscapeHandler : Disposable
    {
        /// <summary>
        /// Possible states in the escape sequence.
        /// </summary>
        private enum EscapeSequenceState
        {
            Normal, SawEscape, SawLeftBracket, SawNumber, SawSemicolon, Done
        };

        /// <summary>
        /// The underlying serial port.
        /// </summary>
        private SerialPortBase mSerialPort;

        /// <summary>
        /// The underlying serial port.
        /// </summary>
        public SerialPortBase SerialPort
        {
            get { return mSerialPort; }
            private set { mSerialPort = value; }
        }

        /// <summary>
        /// The state of the current escape sequence : Normal means not in an escape sequence
        /// </summary>
        private EscapeSequenceState SequenceState = EscapeSequenceState.Normal;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="serialPort"></param>
        public AnsiEscapeHandler(SerialPortBase serialPort)
        {
            this.SerialPort = serialPort;
            // The handler is hooked up as soon as it is built. A null port throws here.
            this.SerialPort.FilterByte += this.SerialPortFilterByte;
        }

        /// <summary>
        /// Dispose managed resources.
        /// </summary>
        protected override void DisposeManagedResources()
        {
            // The handler is unhooked so the port stops filtering through this object once it is
            // disposed.
            this.SerialPort.FilterByte -= this.SerialPortFilterByte;
        }

        /// <summary>
        /// Filter serial port input.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SerialPortFilterByte(object sender, SerialPortByteFilterEventArgs e)
        {
            // Every byte is suppressed except one that leaves the state Normal. The closing byte
            // of a recognised sequence is suppressed because the state is Done. A byte that breaks
            // off an unrecognised sequence returns the state to Normal and is passed on. For
            // example, with ESC then 'X', the ESC is held back and 'X' reaches the program.
            this.SequenceState = this.GetNextState(e.Byte);
            if (this.SequenceState != EscapeSequenceState.Normal)
            {
                e.ShouldPropagate = false;
            }
        }

        /// <summary>
        /// Get the next state from a byte.
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        private EscapeSequenceState GetNextState(byte b)
        {
            char c = (char)b;

            switch (this.SequenceState)
            {
                case EscapeSequenceState.Normal:
                // Done acts like Normal, so the byte after a finished sequence starts afresh. An
                // ESC there begins a new sequence at once.
                case EscapeSequenceState.Done:
                    {
                        // A second ESC while in SawEscape does not fall here. It is handled in
                        // SawEscape's else branch, so it returns to Normal and is passed on.
                        return b == 27 ? EscapeSequenceState.SawEscape : EscapeSequenceState.Normal;
                    }

                case EscapeSequenceState.SawEscape:
                    {
                        if (c == '[')
                        {
                            // go to saw left bracket state
                            return EscapeSequenceState.SawLeftBracket;
                        }
                        else if ("78DMHc()".Contains(c))
                        {
                            // Terminate sequence
                            return EscapeSequenceState.Done;
                        }
                        else
                        {
                            return EscapeSequenceState.Normal;
                        }
                    }

                case EscapeSequenceState.SawLeftBracket:
                    {
                        // Worked path for ESC [ 1 2 ; 3 4 H: SawEscape, SawLeftBracket, SawNumber,
                        // SawNumber, SawSemicolon, SawNumber, SawNumber, Done. All eight bytes are
                        // suppressed.
                        if (char.IsDigit(c))
                        {
                            // Go to saw number state
                            return EscapeSequenceState.SawNumber;
                        }
                        else if ("suK".Contains(c))
                        {
                            // Terminate sequence
                            return EscapeSequenceState.Done;
                        }
                        else
                        {
                            return EscapeSequenceState.Normal;
                        }
                    }

                case EscapeSequenceState.SawNumber:
                    {
                        if (char.IsDigit(c))
                        {
                            // Stay in number state
                            return EscapeSequenceState.SawNumber;
                        }
                        else if (c == ';')
                        {
                            // Go to semicolon state
                            return EscapeSequenceState.SawSemicolon;
                        }
                        else if ("ABCDRJmnhHf".Contains(c))
                        {
                            // Terminate sequence
                            return EscapeSequenceState.Done;
                        }
                        else
                        {
                            return EscapeSequenceState.Normal;
                        }
                    }

                case EscapeSequenceState.SawSemicolon:
                    {
                        // A semicolon must be followed by a digit. So ESC [ 1 ; H ends with 'H'
                        // passed on.
                        if (char.IsDigit(c))
                        {
                            // Go back to saw number state
                            return EscapeSequenceState.SawNumber;
                        }
                        else
                        {
                            return EscapeSequenceState.Normal;
                        }
                    }

                default:
                    {
                        // This is reachable only if a state is added to the enum without a case
                        // here.
                        throw new SelvorioNotSupportedException("Unknown escape sequence state!");
                    }
            }
        }
    }
}
