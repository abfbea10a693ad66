/*
 * Extends the system timer so an interval of any length is waited out in chunks of at most
 * Int32.MaxValue milliseconds, firing OnSyncElapsed once or repeatedly. AutoReset is off, so each
 * base Elapsed runs SyncTimer_Elapsed, which either arms the next chunk from RemainingInterval or,
 * when that is zero, raises the event and re-arms a repeating timer. The Interval setter and that
 * handler share RemainingInterval, OriginalInterval and IntervalShouldReset as one small state
 * machine. Start, Stop and Dispose keep TimerState current, and DisposeLock with disposeInProgress
 * keep a restart from overlapping disposal.
 */
using System;
using System.Diagnostics;

using Timers = System.Timers;


namespace Genesis.Components
{
  /// <summary>
  /// A simple timer class that wraps the System.Timers.Timer
  /// to eliminate threading issues.
  /// </summary>
  public class SyncTimer : Timers.Timer
  {
    //----------------------------
    //  EVENTS
    //----------------------------

    /// <summary>
    /// The Elapsed event
    /// </summary>
    public event EventHandler<Timers.ElapsedEventArgs> OnSyncElapsed;


    //----------------------------  
    //  MEMBER PROPERTIES
    //----------------------------  

    /// <summary>
    /// Start or Stop the Timer
    ///   shortcut method
    /// </summary>
    new public bool Enabled
    {
      // Reports the base timer, which is briefly off between chunks because AutoReset is false, so
      // it can read false while TimerState is still Started.
      get { return base.Enabled; }
      // Goes through the hiding Start and Stop so TimerState changes too; since these members are
      // hidden with new rather than overridden, code holding a Timers.Timer reference reaches the
      // base members and leaves TimerState alone.
      set
      {
        // if set to true, start the timer
        // - else, stop the timer
        if( value )
        {
          Start();
        }
        else
        {
          Stop();
        }
      }
    }

    /// <summary>
    /// Get/Set the Interval for the timer.
    /// </summary>
    new public double Interval
    {
      get { return base.Interval; }
      set
      {
        // .NET Timer has a Max Interval of Int32.Max
        // - we need a timer interval larger than that
        // - When the Interval is larger than the max, 
        //   base.Interval is set to Int32.Max and handled accordingly.
        if( value >= Max_Interval )
        {
          // The base timer never gets more than Int32.MaxValue; the excess is carried in
          // RemainingInterval and waited out chunk by chunk.
          base.Interval = Max_Interval;

          // if we should reset  the interval
          if( IntervalShouldReset || !ChunkAssignment )
          {
            // if the RemainingInterval is not set, or the caller assigned a new value,
            // set our OriginalInterval to the value assigned
            if( RemainingInterval == -1 || !ChunkAssignment )
            {
              // Every long assignment made outside the chunk path records the full value, which
              // the elapsed handler later restores for a repeating timer.
              OriginalInterval = value;
            }

            // assign the remaining intrval
            RemainingInterval = value - base.Interval;

            // make sure the flag is reset.
            IntervalShouldReset = false;
          }
          else
          {
            // Chunk path: the elapsed handler passes RemainingInterval back in, so subtracting one
            // full chunk leaves what is still to wait.
            RemainingInterval -= base.Interval;
          }
        }
        else
        {
          // if the value is less than our Max Interval,
          // set as normal.
          // Reset RemainingInterval to signify end.
          base.Interval = value;
          // Zero marks the final chunk, the one after which SyncTimer_Elapsed raises
          // OnSyncElapsed.
          RemainingInterval = 0;

          // A short interval assigned by the caller replaces any recorded long one.
          if( !ChunkAssignment )
          {
            OriginalInterval = -1;
          }
        }
      }
    }

    /// <summary>
    /// Enum of all possible SyncTimerStates
    /// </summary>
    public enum SyncTimerState
    {
      /// <summary>
      /// Tracks what the caller asked for, not whether the base timer is currently counting a
      /// chunk.
      /// </summary>
      Started,
      Stopped
    }


    //----------------------------  
    //  MEMBER VARIABLES
    //----------------------------  

    /// <summary>
    /// The largest interval the base timer accepts.
    /// </summary>
    private const double Max_Interval = Int32.MaxValue;

    /// <summary>
    /// the remaining Interval amount after the base interval
    /// has elapsed.  Allows us to go beyond the 24-Day maximum duration.
    /// </summary>
    private double RemainingInterval = -1;
    /// <summary>
    /// Full requested interval for long intervals; -1 means none was recorded, so a repeating timer
    /// just restarts with its current base interval.
    /// </summary>
    private double OriginalInterval = -1;

    /// <summary>
    /// The current state of the Timer.
    /// </summary>
    public SyncTimerState TimerState = SyncTimerState.Stopped;

    /// <summary>
    /// Whether or not we should reset the Interval
    /// </summary>
    private bool IntervalShouldReset = true;

    /// <summary>
    /// True only while the elapsed handler assigns the next chunk through Interval.
    /// </summary>
    private bool ChunkAssignment = false;

    /// <summary>
    /// Shared by Dispose and the restart in SyncTimer_Elapsed so a restart and disposal never run
    /// at the same time.
    /// </summary>
    private Object DisposeLock = new Object();


    //----------------------------  
    //  INITIALIZATION
    //----------------------------

    /// <summary>
    /// SyncTimer Initialization
    /// </summary>
    public SyncTimer( bool fireOnce )
    {
      // Assign the FireOnce flag
      FireOnce = fireOnce;

      // assign AutoReset to work-around AutoReset functionality
      AutoReset = false;

      // HACK
      // if this timer fires repeatedly, keep the object alive.
      if( !FireOnce )
      {
        GC.KeepAlive( this );
      }

      // assign callback for base.Elapsed
      Elapsed += SyncTimer_Elapsed;
    }

    /// <summary>
    /// SyncTimer Initialization (with Interval)
    /// </summary>
    public SyncTimer( bool fireOnce, double interval )
      : this( fireOnce )
    {
      // assign interval, calls Interval.Set()
      Interval = interval;
    }


    //----------------------------  
    //  METHODS
    //----------------------------

    /// <summary>
    /// Start the SyncTimer
    /// </summary>
    new public void Start()
    {
      // Set before base.Start so an elapse that follows already sees Started and raises the event.
      TimerState = SyncTimerState.Started;

      base.Start();
    }

    /// <summary>
    /// Stop the SyncTimer
    /// </summary>
    new public void Stop()
    {
      // Set before base.Stop so a handler already running sees Stopped and neither raises the
      // event nor restarts the timer.
      TimerState = SyncTimerState.Stopped;

      base.Stop();
    }


    //----------------------------  
    //  Dispose
    //----------------------------

    /// <summary>
    /// Dispose the Timer object.
    /// </summary>
    new public void Dispose()
    {
      // dispose
      Dispose( true );

      // suppress from finalizer
      GC.SuppressFinalize( this );
    }


    /// <summary>
    /// Dispose the Timer Object
    /// </summary>
    new public void Dispose( bool disposing )
    {
      // Monitor.Enter sets this to true only once the lock is held, so the finally block releases
      // only a lock that was taken.
      bool tryBlock = false;

      // prevent deadlock
      try
      {
        // HACK
        // Monitor lock proper disposal
        System.Threading.Monitor.Enter( DisposeLock, ref tryBlock );
        // Never cleared, so from here on every elapse returns at once without firing or
        // restarting.
        disposeInProgress = true;

        // if we're disposing
        if( disposing )
        {
          // if the timer is still running, stop it
          if( TimerState == SyncTimerState.Started )
          {
            // Stops through the hiding Stop so TimerState also becomes Stopped.
            this.Stop();
          }

          // re-register for finalization
          if( !FireOnce )
          {
            GC.ReRegisterForFinalize( this );
          }
        }

        // dispose the base timer
        base.Dispose( disposing );
      }
      finally
      {
        // call Monitor.Exit in finally block
        // to allow this to be disposed.
        if( tryBlock )
        {
          // Released even if base disposal throws, so a waiting restart in the elapsed handler is
          // not blocked forever.
          System.Threading.Monitor.Exit( DisposeLock );
        }
      }
    }


    //----------------------------  
    //  EVENTS
    //----------------------------

    /// <summary>
    /// main elapsed method for this object.  performs interval
    /// checking, safe dispose, and event callback.
    /// </summary>
    private void SyncTimer_Elapsed( object sender, Timers.ElapsedEventArgs e )
    {
      // WORK-AROUND TO ALLOW DEADLOCK PREVENTION
      // - Provides no feedback in original caller that
      //   the timer is still running though.
      if( disposeInProgress )
      {
        // After disposal starts, an elapse neither raises the event nor re-arms the base timer.
        return;
      }

      // if the remaining interval is greater than 0
      if( RemainingInterval > 0 )
      {
        // reset interval
        ChunkAssignment = true;
        Interval = RemainingInterval;
        ChunkAssignment = false;

        // start base only if we're started
        if( TimerState == SyncTimerState.Started )
        {
          // Arms the next chunk only while started, so a Stop between chunks ends the wait.
          // Example for 5,000,000,000 ms: chunks of 2,147,483,647, 2,147,483,647 and 705,032,706
          // ms, then the event.
          base.Start();
        }
      }

      // else if the remaining interval is 0 or was never set
      else if( RemainingInterval <= 0 )
      {
        // tell our Interval Getter/Setter to reset the Interval
        IntervalShouldReset = true;

        // Setting IntervalShouldReset above lets the next long assignment start a fresh split
        // instead of subtracting from the old one.
        if( TimerState == SyncTimerState.Started )
        {
          // issue callback
          if( OnSyncElapsed != null )
            OnSyncElapsed( sender, e );

          // make sure the timer repeats and is not stopped.
          if( !FireOnce && (TimerState == SyncTimerState.Started) )
          {
            // ensure interval has been reset if needed
            if( OriginalInterval != -1 && OriginalInterval != Interval )
            {
              // Puts the full long interval back, which recomputes RemainingInterval; in the
              // example, 2,852,516,353 ms is left after the first chunk again. Short intervals
              // keep OriginalInterval at -1 and skip this.
              Interval = OriginalInterval;
            }

            // restart timer
            if( !disposeInProgress )
            {
              // WORK-AROUND
              // make sure our timer has not been disposed while
              // issuing event callbacks.
              bool tryBlock = false;

              // Taking DisposeLock here means a Dispose in progress finishes before the timer can
              // be restarted.
              try
              {
                // HACK
                // Monitor lock proper disposal
                System.Threading.Monitor.Enter( DisposeLock, ref tryBlock );

                try
                {
                  // A failed restart is written to the Windows event log as a warning and
                  // swallowed, which leaves a repeating timer stopped.
                  base.Start();
                }
                catch( Exception err )
                {
                  // attempt to write some information to the logs
                  EventLog.WriteEntry( "GenWatch",
                      "GenesisLib->SyncTimer->Elapsed" + "\n\n" +
                      "Error starting base timer: " + err.Message,
                      EventLogEntryType.Warning );

                  // do nothing
                }
              }
              finally
              {
                // call Monitor.Exit in finally block
                // to allow this to be disposed.
                if( tryBlock )
                {
                  // Released only when acquired, so Dispose can then take the lock.
                  System.Threading.Monitor.Exit( DisposeLock );
                }
              }
            }
          }
        }
      }
    }


    //----------------------------
    //  DESTRUCTOR / HACKS
    //----------------------------

    /// <summary>
    /// Hack to fix thread-safe deadlock
    /// </summary>
    private bool disposeInProgress = false;

    /// <summary>
    /// Whether or not we should fire this timer once.
    /// </summary>
    private bool FireOnce = false;
  }
}
