/*
 * Event data carrying a single flag that tells handlers whether the database is down.
 */
using System;

namespace GenWatchHelper
{
	public class DatabaseStateChangeEventArgs : EventArgs
	{
	    public bool DatabaseDown;
		
        public DatabaseStateChangeEventArgs(bool dbdown)
		{ 
		    this.DatabaseDown = dbdown;
		}
	}
}
