/*
 * Tracks one asynchronous action for status reporting and cancellation: start and finish times,
 * waiting state, current phase and sub-phase, progress counters and an abort flag. Cancellation is
 * requested through RequestAbort or Stop, and IsAbortRequested also turns true once a set Timeout
 * is exceeded. Elapsed, Status and StatusDescription are computed on every read from the other
 * members, so the running code must keep InProgress, Waiting, FinishTime and Result current. The
 * constructor only marks the action as in progress.
 */
using Quaretix.InShop.BasicInterfaces;
using System;
using System.Web.Hosting;

namespace Quaretix.InShop.Modules
{
  public class AsyncActionRegistration :IAbortableAction,IAbortRequest,IRegisteredObject
  {

        public DateTime? FinishTime { get; set; }
    
            public DateTime StartTime { get; set; } = DateTime.Now;
    
    public String ActionName { get; private set; }
    public String Source { get; private set; }
    
    public bool Waiting = false;
    public DateTime? WaitingUntil{ get; set; }
    
    public bool InProgress { get; set; }
    public int Attempt { get; set; }
    public string Error { get; set; }
    public string Details { get; set; }

    // the latest started phase name (to distinguish single phases)
    public string LastStartedPhase { get; set; }
    public string LastSubPhase { get; set; }

    public Int32 CurrentIndex { get; set; }
    public Int32 TotalCount { get; set; }


    public TimeSpan Elapsed { get { return getElapsed(); } }
    
    public TimeSpan? Timeout { get; set; }
    public IAsyncAction Action { get; private set; }

    public string StatusDescription { get { return getStatusDescription(); } }
    public string Status { get { return getStatus(); } }
    public bool Result { get; set; }

		#region abort funkce

    /// <summary>
    /// Abort flag. Only RequestAbort sets it, and nothing here clears it.
    /// </summary>
    private Misc.Cache.LockBool _abortRequest = new Misc.Cache.LockBool(false);

    public bool IsAbortRequested()
    {
      // A timeout counts as an abort. With Timeout at 5 minutes and no FinishTime, this returns
      // true six minutes after StartTime even though RequestAbort was never called. Once
      // FinishTime is set, Elapsed stops growing.
      return _abortRequest.Bool || (Timeout.HasValue && Elapsed > Timeout.Value);
    }

    public void RequestAbort()
    {
      _abortRequest.Change(true);
    }

    /// <summary>
    /// The immediate argument is ignored, so Stop only requests an abort.
    /// </summary>
    public void Stop(bool immediate)
    {
      RequestAbort();
    }

		#endregion

    #region progress funkce
    public void StartPhase(string phase)
    {
      LastStartedPhase = phase;
      // A new phase clears the sub-phase but keeps the progress counters.
      LastSubPhase = String.Empty;
    }

    public void StartSubPhase(string subPhase)
    {
      LastSubPhase = subPhase;
      // Each sub-phase starts its progress at 0 of 0.
      CurrentIndex = 0;
      TotalCount = 0;
    }

    public void Progress(Int32 current, Int32 total)
    {
      CurrentIndex = current;
      TotalCount = total;
    }

    #endregion

    public AsyncActionRegistration(String actionName, String source, IAsyncAction action)
    {
      ActionName = actionName;
      Source = source;
      InProgress = true;
      Action = action;
    }


    private TimeSpan getElapsed()
    {
      // Elapsed is frozen once FinishTime is set; otherwise it is measured up to the current time.
      if (FinishTime.HasValue)
        return FinishTime.Value - StartTime;
      else
        return DateTime.Now - StartTime;
    }

    private String getStatusDescription()
    {
			string s = String.Empty;
      if (InProgress)
      {
        if (Waiting)
        {
          s = "waiting";
					
					if (WaitingUntil.HasValue)
					{
						// A time on the current day shows only the clock, e.g. " to 14:05:00". Any
						// other day also adds the day and month, e.g. " to 3.05. 14:05:00".
						if (WaitingUntil.Value.Date == DateTime.Today)
							s += " to "+ WaitingUntil.Value.ToString("H:mm:ss");
						else
							s += " to " + WaitingUntil.Value.ToString("d.MM. H:mm:ss");
					}

				}
        else
          s = "running";
        if (IsAbortRequested())
        {
          s += " cancelling";
        }
      }
      else
      {

        if (Waiting)
        {
          s = "wait";
	        if (WaitingUntil.HasValue)
				  {
							if (WaitingUntil.Value.Date == DateTime.Today)
									s += " to "+ WaitingUntil.Value.ToString("H:mm:ss");
							else
									s += " to " + WaitingUntil.Value.ToString("d.MM. H:mm:ss");
					}
				}
        else
          s = "run";


        // Once the action is no longer in progress, an abort wins. Otherwise Result or Waiting
        // appends " finished", and anything else appends " failed". For example, an action that is
        // not waiting and has Result false gives "run failed".
        if (IsAbortRequested())
        {
          s += " cancelled";
        }
        else if (Result || Waiting)
          s += " finished";
        else
          s += " failed";
      }

      return s;
    }

    private String getStatus()
    {
      string s = String.Empty;
      if (InProgress)
      {
        if (Waiting)
        {
          s = "waiting";
        }
        else
          s = "running";
        if (IsAbortRequested())
        {
          s = "cancelling";
				}
      }
      else
      {
        if (Waiting)
        {
          s = "wait";
          // If the process is no more running, then we ignore if it is waiting or not
					if(!InProgress)
                        s = "finished";
        }
        else
          s = "run";

        // Abort first, then Result, picks the final word and replaces any earlier one, so a
        // finished action always reports cancelled, SUCCESS or FAILED.
        if (IsAbortRequested())
        {
          s = "cancelled";
        }
        else if (Result)
          s = "SUCCESS";
        else
          s = "FAILED";
      }

      return s;
    }
  }
}
