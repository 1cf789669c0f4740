/*
 * Holds the prompts, login credentials and default command timeout for one telnet session as plain
 * settable properties.
 */
using System;

namespace Selvorio.Comm.Telnet
{    
    public class TelnetElement
    {
        #region Properties (6) 

        public string UserPrompt { get; set; }
        public string PasswordPrompt { get; set; }
        public string RootPrompt { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public TimeSpan DefaultCommandTimeOut { get; set; }

        #endregion Properties 

        #region Constructors (1) 

        /// <summary>
        /// Copies all six arguments as given, without checking them.
        /// </summary>
        public TelnetElement(string userPrompt, string passwordPrompt, string rootPrompt, string username, string password, TimeSpan timeout)
        {
            UserPrompt = userPrompt;
            PasswordPrompt = passwordPrompt;
            RootPrompt = rootPrompt;
            Username = username;
            Password = password;
            DefaultCommandTimeOut = timeout;
        }

        #endregion Constructors 
    }
}
