/*
 * Drives a command line over a SerialPortBase: each command gets EnterStr appended and is sent
 * with a wait for any registered Prompt to appear, line-based or byte-based per SendOption. The
 * shorter SendMessage overloads fill in MillisecondsToWait, SendOption and the whole Prompts list
 * as defaults and all end in the four-argument form. That form reopens the interface and runs
 * Login when the interface is closed or no login is recorded. On a SocketException it reopens,
 * logs in and sends once more.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using Utilities;


namespace Selvorio.Comm.SerialPort
{
    public class HostCli
    {
        /// <summary>
        /// Selects SendAndReturnResponseLineBased or SendAndReturnResponseByteBased on the
        /// interface.
        /// </summary>
        public enum SendOptions
        {
            LineBased = 0,
            ByteBased = 1
        }

        /// <summary>
        /// Default line ending appended to every command and sent alone by Login.
        /// </summary>
        private const String ENTER = "\r\n";

        /// <summary>
        /// When true, Login first sends a bare EnterStr and waits for a prompt.
        /// </summary>
        private bool leadingEnter;
        /// <summary>
        /// Set by Login; while false, the next SendMessage closes and reopens the interface before
        /// sending.
        /// </summary>
        private bool isLogin;
        private String enterStr;
        private int millisecondsToWait;
        private SendOptions sendOption;
        private bool dontWaitForPrompt;
        private SerialPortBase cliInterface;
        private List<Prompt> promptMap;

        public SerialPortBase CliInterface
        {
            get { return cliInterface; }
            private set { cliInterface = value; }
        }

        public List<Prompt> Prompts
        {
            get { return promptMap; }
            private set { promptMap = value; }
        }



        public HostCli(SerialPortBase cliInterface)
        {
            CliInterface = cliInterface;
            enterStr = ENTER;
            leadingEnter = true;
            isLogin = false;
            Prompts = new List<Prompt>();
            millisecondsToWait = 5000; //default
            sendOption = SendOptions.LineBased; //default
        }

        public SendOptions SendOption
        {
            get { return sendOption; }
            set { sendOption = value; }
        }

        public String EnterStr
        {
            get { return enterStr; }
            set { enterStr = value; }
        }

        public int MillisecondsToWait
        {
            get { return millisecondsToWait; }
            set { millisecondsToWait = value; }
        }

        public bool LeadingEnter
        {
            get { return leadingEnter; }
            set { leadingEnter = value; }
        }

        public bool DontWaitForPrompt
        {
            get { return dontWaitForPrompt; }
            set { dontWaitForPrompt = value; }
        }

        public void AddPrompt(Prompt prompt)
        {
            Prompts.Add(prompt);
        }

        /// <summary>
        /// Exact text match; returns the first equal entry or null.
        /// </summary>
        public Prompt GetPrompt(String prompt)
        {
            int searchLength = Prompts.Count;
            for (int i = 0; i < searchLength; i++)
            {
                Prompt promptItem = Prompts[i];
                if (promptItem.cliPrompt.Equals(prompt))
                {
                    return promptItem;
                }
            }
            return null;
        }

        /// <summary> remove prompt </summary>
        public void removePrompts()
        {
            Prompts.Clear();
        }

        /// <summary>
        /// Substring test in list order, so when several prompts occur in result the one added
        /// first wins; null if none occurs.
        /// </summary>
        public Prompt CheckForPrompt(String result)
        {
            foreach(Prompt each in Prompts)
            {
                if (result.Contains(each.cliPrompt)) return each;
            }
            return null;
        }

        public String[] PromptsToString()
        {
            String[] promptArray = new String[Prompts.Count];
            for (int i = 0; i < Prompts.Count; i++)
            {
                promptArray[i] = Prompts[i].cliPrompt;
            }
            return promptArray;
        }

        /// <summary>
        /// With LeadingEnter set, sends EnterStr byte-based and waits up to MillisecondsToWait for
        /// any prompt; the session is marked logged in whatever the reply.
        /// </summary>
        public void Login()
        {
            if (leadingEnter)
            {
                String result = cliInterface.SendAndReturnResponseByteBased(enterStr, Prompts.ToArray(), MillisecondsToWait);
                if (result != null)
                {
                    isLogin = true;
                }
            }
            isLogin = true; // assumed clean start, no login required
        }

        public String SendMessage(String message)
        {
            return SendMessage(message, millisecondsToWait);
        }

        public String SendMessage(String message, int millisecondsToWait)
        {
            return SendMessage(message, millisecondsToWait, sendOption);
        }

        public String SendMessage(String message, int millisecondsToWait, SendOptions sendOption)
        {
            return SendMessage(message, Prompts.ToArray(), millisecondsToWait, sendOption);
        }

        /// <summary>
        /// prompts goes straight to the interface, so a caller can wait for a different prompt set
        /// than Prompts.
        /// </summary>
        public String SendMessage(String message, Prompt[] prompts, int millisecondsToWait, SendOptions sendOption)
        {
            if (!cliInterface.IsOpen || !isLogin)
            {
                cliInterface.Close();
                cliInterface.Open();
                Login();
            }
            if (!isLogin)
            {
                Login();
            }
            String result = null;
            try
            {
                if (sendOption == SendOptions.LineBased)
                {
                    result = cliInterface.SendAndReturnResponseLineBased(message + enterStr, prompts, millisecondsToWait);
                }
                else
                {
                    result = cliInterface.SendAndReturnResponseByteBased(message + enterStr, prompts, millisecondsToWait);
                }
                // A null reply on a still-open interface returns the literal text result = NULL;
                // if the interface has closed, a SocketException is thrown to enter the reconnect
                // path below.
                if(result == null)
                {
                    if (!cliInterface.IsOpen)
                    {
                        throw new SocketException();
                    }
                    return "result = NULL";
                }
            }
            catch(SocketException)
            {
                // Single retry: reconnect, log in and resend. A SocketException here is not caught
                // and reaches the caller.
                cliInterface.Close();
                cliInterface.Open();
                Login();
                if (sendOption == SendOptions.LineBased)
                {
                    result = cliInterface.SendAndReturnResponseLineBased(message + enterStr, prompts, millisecondsToWait);
                }
                else
                {
                    result = cliInterface.SendAndReturnResponseByteBased(message + enterStr, prompts, millisecondsToWait);
                }
                if(result == null)
                {
                    return "result = NULL";
                }
            }
            return result;
        }
    }
}
