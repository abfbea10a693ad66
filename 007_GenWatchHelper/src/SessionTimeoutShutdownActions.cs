using System;
using System.Collections.Generic;
using System.Linq;

namespace GenWatchHelper
{
    // Holds actions that will be taken when the session times out
    public sealed class SessionTimeoutShutdownActions
    {
        // normal singleton code
        private static readonly SessionTimeoutShutdownActions instance = new SessionTimeoutShutdownActions();
        static SessionTimeoutShutdownActions() { }
        private SessionTimeoutShutdownActions() { }

        public void AddAction(System.Action action) { if (!this.Actions.Contains(action)) { this.Actions.Add(action); } }
        public void RemoveAction(System.Action action) { if (this.Actions.Contains(action)) { this.Actions.Remove(action); } }

        // getter for this singleton instance
        public static SessionTimeoutShutdownActions Instance { get { return instance; } }

        // the singleton is just a container for this action list.
        public List<Action> Actions = new List<Action>();
    }
}
