/*
 * Holds the results of commands sent to an APM. A base type records the command and its creation
 * time, and a login result classifies a text reply by searching it for known phrases. Callers
 * create the result and then pass the reply text to SetValuesFromResponse.
 */
using System;
using System.Text.RegularExpressions;

namespace SeltaTo
{
    public class ApmCommandResult
    {
        public const string THREE_SPACES = "   ";
        public const string TWO_SPACES = "  ";

        public ApmCommands ApmCommand { get; private set; }
        /// <summary>
        /// Set in local time when the object is created, not when a response arrives.
        /// </summary>
        public DateTime Timestamp = DateTime.Now;

        public ApmCommandResult(ApmCommands apmCommand)
        {
            ApmCommand = apmCommand;
        }

        public virtual bool SetValuesFromResponse(string response)
        {
            // The base type parses nothing and reports success for any input.
            return true;
        }

        public override string ToString()
        {
            return ApmCommand.ToString();
        }

        public static string ReducePaddingToTwoSpaces(string value)
        {
                
            // Runs of two or more spaces become exactly two, and single spaces stay; for example
            // "A    B C" gives "A  B C".
            return Regex.Replace(value, @"  +", ApmCommandResult.TWO_SPACES);
        }
    }

    public class LoginCommandResponse : ApmCommandResult
    {
        public enum LoginStatuses
        {
            Unknown,
            LoggedInAtLevel1,
            LoggedInAtLevel2,
            UsernamePrompt,
            PasswordPrompt,
            LoginFailed,
        }

        /// <summary>
        /// Stays LoginFailed until a response is parsed.
        /// </summary>
        public LoginStatuses LoginStatus = LoginStatuses.LoginFailed;

        public LoginCommandResponse() : base(ApmCommands.Login)
        {
        }

        public override bool SetValuesFromResponse(string response)
        {
            // A null response throws here.
            response = response.Trim();

            // The checks are ordered and case-sensitive, and the first phrase found wins. A reply
            // holding both "Invalid login" and "Username" counts as LoginFailed, and text matching
            // no phrase becomes Unknown.
            if (response.Contains("Logged in at level 1"))
            {
                LoginStatus = LoginStatuses.LoggedInAtLevel1;
            }
            else if (response.Contains("Logged in at level 2"))
            {
                LoginStatus = LoginStatuses.LoggedInAtLevel2;
            }
            else if(response.Contains("Invalid login")) 
            {
                LoginStatus = LoginStatuses.LoginFailed;
            }
            else if(response.Contains("Username")) 
            {
                LoginStatus = LoginStatuses.UsernamePrompt;
            }
            else if(response.Contains("Password")) 
            {
                LoginStatus = LoginStatuses.PasswordPrompt;
            }
            else
            {
                LoginStatus = LoginStatuses.Unknown;
            }

            return true;
        }

        public override string ToString()
        {
            // For example, a level 2 login prints as "Login:LoggedInAtLevel2".
            return ApmCommand.ToString() + ":" + LoginStatus.ToString();
        }
    }
}
