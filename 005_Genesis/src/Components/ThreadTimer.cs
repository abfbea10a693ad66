/*
 * Runs a dedicated thread that wakes every 10 ms, counts elapsed time while the timer is started
 * and raises Elapsed on that thread each time the count reaches Interval. Start sets the state and
 * spawns the thread when none is flagged running; Stop only changes the state, and the thread then
 * clears timerThreadShouldRun and exits on its next pass, so a later Start spawns a fresh thread.
 * Dispose passes the thread and its run flag to ThreadHelper.
 */
using System;
using System.Threading;

namespace Genesis.Components
{
  /// <summary>
  /// A simple thread-based timer class.
  /// </summary>
  public class ThreadTimer : IDisposable
  {

    //----------------------------
    //  EVENTS
    //----------------------------

    /// <summary>
    /// The Elapsed event
    /// </summary>
    public event EventHandler<EventArgs> Elapsed;


    //----------------------------  
    //  MEMBER PROPERTIES
    //----------------------------

    /// <summary>
    /// The current state of this timer thread.
    /// </summary>
    public ThreadTimerStates ThreadTimerState;

    /// <summary>
    /// Start or Stop the Timer
    ///   shortcut method
    /// </summary>
    public bool Enabled
    {
      // NoState, the default before any Start, reads as disabled just like Stopped.
      get { return ( ThreadTimerState == ThreadTimerStates.Started ); }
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
    public double Interval = 100.0;

    /// <summary>
    /// Counter to trigger Elapsed event.
    /// </summary>
    private int intervalpart = 0;

    /// <summary>
    /// An enumeration of possible ThreadTimerState values
    /// </summary>
    public enum ThreadTimerStates
    {
      /// <summary>
      /// Default value of ThreadTimerState, since it is the first member and the field is never
      /// initialized.
      /// </summary>
      NoState,
      Started,
      Stopped
    }


    //----------------------------  
    //  MEMBER VARIABLES
    //----------------------------

    private Thread timerThread = null;
    /// <summary>
    /// Set true when Start spawns a thread and cleared by the thread when it sees Stopped; Start
    /// spawns a thread only while this is false.
    /// </summary>
    private bool timerThreadShouldRun = false;
    private readonly object timerThreadLock = new object();


    //----------------------------  
    //  INITIALIZATION
    //----------------------------

    /// <summary>
    /// ThreadTimer Initialization
    /// </summary>
    public ThreadTimer() { }

    /// <summary>
    /// ThreadTimer Initialization (with Interval)
    /// </summary>
    public ThreadTimer( double interval )
      : this()
    {
      // assign interval
      Interval = interval;
    }


    //----------------------------  
    //  METHODS
    //----------------------------

    /// <summary>
    /// Start the ThreadTimer
    /// </summary>
    public void Start()
    {
      lock( timerThreadLock )
      {
      // set the thread timer state to started
      ThreadTimerState = ThreadTimerStates.Started;

      // if our timer thread is not running, start our internal execution
      if( timerThreadShouldRun == false )
      {
        timerThreadShouldRun = true;
        // create and start thread
        timerThread = new Thread( timerThreadExecute );
        // ManagedThreadId is available before the thread starts, so each timer thread gets a
        // distinct name.
        timerThread.Name = "ThreadTimer_" + timerThread.ManagedThreadId;
        // Counting starts on this new thread; Start returns without waiting for it.
        timerThread.Start();
      }
      }

      // reset counter since we're starting the inner timer thread loop.
      intervalpart = 0;
    }

    /// <summary>
    /// Stop the ThreadTimer
    /// </summary>
    public void Stop()
    {
      // set the thread timer state to stopped
      ThreadTimerState = ThreadTimerStates.Stopped;
    }


    //----------------------------  
    //  Dispose
    //----------------------------

    /// <summary>
    /// Dispose the ThreadTimer object.
    /// </summary>
    public void Dispose()
    {
      // dispose
      Dispose( true );

      // suppress from finalizer
      GC.SuppressFinalize( this );
    }


    /// <summary>
    /// Dispose the ThreadTimer Object
    /// </summary>
    public virtual void Dispose( bool disposing )
    {
      // if we're disposing
      if( disposing && ( timerThread != null ) )
      {
        // tell the thread to stop
        ThreadHelper.AbortThread( timerThread, ref timerThreadShouldRun );

        // destroy thread
        timerThread = null;
      }
    }


    //----------------------------  
    //  PRIVATE METHODS
    //----------------------------  

    /// <summary>
    /// Internal thread that handles timing events.
    /// </summary>
    private void timerThreadExecute()
    {
      // allow thread to start
      timerThreadShouldRun = true;

      // until the thread should no longer run while running...
      while( ( timerThread.IsAlive ) && ( timerThreadShouldRun ) )
      {
        // put thread to sleep for a very short interval.
        Thread.Sleep( 10 );

        // if the state is started, increment the counter
        if( ( ThreadTimerState == ThreadTimerStates.Started ) )
        {
          // Counts by nominal 10 ms steps, so the real period runs longer by sleep overshoot and
          // handler time; an Interval of 105 fires after 11 steps, at 110.
          intervalpart += 10;
        }

        // if the interval has been surpassed...
        if( ( intervalpart >= Interval ) )
        {
          // if the state is still started
          if( ( ThreadTimerState == ThreadTimerStates.Started ) )
          {
            // if we have a callback configured
            if( Elapsed != null )
            {
              // call elapsed event
              Elapsed( this, new EventArgs() );
            }
          }

          // reset counter
          intervalpart = 0;
        }

        // if the state is stopped, set so the thread is terminated on next cycle
        lock( timerThreadLock )
        {
        if( ( ThreadTimerState == ThreadTimerStates.Stopped ) )
        {
          // Ends the loop, and because the flag is false again the next Start creates a new
          // thread.
          timerThreadShouldRun = false;
          break;
        }
        }
      }
    }
  }
}
