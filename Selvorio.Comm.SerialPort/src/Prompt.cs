using System;

namespace Selvorio.Comm.SerialPort
{
    /// <summary>
    /// A prompt looked for in the replies of a command line. An end prompt ends the reply (at
    /// once with dontWaitForScrollEnd, else after the output falls silent); a prompt with a
    /// responseToSend (e.g. a paging prompt) is answered with that text.
    /// </summary>
    [Serializable]
    public class Prompt
    {
        public string cliPrompt;
        public bool endPrompt;
        public bool dontWaitForScrollEnd;
        public string responseToSend;
    }
}
