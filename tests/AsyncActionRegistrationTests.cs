/*
 * Tests AsyncActionRegistration's state. An abort can be requested by RequestAbort, by the hosting
 * environment's Stop, or by the timeout running out. The tests check Status and StatusDescription
 * during and after the run, phase and sub-phase progress, and the elapsed time. Each test takes a
 * fresh registration from Registration, which also fixes the culture the expected time texts are
 * formatted in.
 */
using System;
using System.Globalization;
using System.Web.Hosting;
using Quaretix.InShop.BasicInterfaces;
using Quaretix.InShop.Modules;
using Xunit;

namespace Modules.Tests
{
  public class AsyncActionRegistrationTests
  {
    static AsyncActionRegistration Registration()
    {
      // The expected status texts contain formatted times, so the current culture is set to
      // invariant before any registration formats one.
      CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
      // A new registration starts in progress, not waiting and with no result, and the status
      // tests build on that.
      return new AsyncActionRegistration("Import", "scheduler", null);
    }

    [Fact]
    public void AbortIsRequestedThroughRequestAbortOrTheHostsStop()
    {
      AsyncActionRegistration byRequest = Registration();
      Assert.False(byRequest.IsAbortRequested());
      ((IAbortRequest)byRequest).RequestAbort();
      // The same abort flag is read through the IAbortableAction interface.
      Assert.True(((IAbortableAction)byRequest).IsAbortRequested());

      AsyncActionRegistration byHost = Registration();
      ((IRegisteredObject)byHost).Stop(false);
      Assert.True(byHost.IsAbortRequested());
    }

    [Fact]
    public void TimeoutShorterThanElapsedCountsAsAnAbortRequest()
    {
      AsyncActionRegistration registration = Registration();
      registration.StartTime = DateTime.Now.AddMinutes(-2);
      registration.Timeout = TimeSpan.FromMinutes(5);
      // Two minutes elapsed against a five-minute timeout is no abort. With a one-minute timeout
      // the two minutes exceed it, and the registration reports an abort and the cancelling status
      // without RequestAbort being called.
      Assert.False(registration.IsAbortRequested());

      registration.Timeout = TimeSpan.FromMinutes(1);
      Assert.True(registration.IsAbortRequested());
      Assert.Equal("cancelling", registration.Status);
    }

    [Fact]
    public void StatusWhileInProgress()
    {
      AsyncActionRegistration registration = Registration();
      Assert.Equal("running", registration.Status);
      Assert.Equal("running", registration.StatusDescription);

      registration.Waiting = true;
      registration.WaitingUntil = DateTime.Today.AddHours(14).AddMinutes(5);
      Assert.Equal("waiting", registration.Status);
      // The wait time is shown as a time of day under the invariant culture, 14:05 giving
      // 14:05:00.
      Assert.Equal("waiting to 14:05:00", registration.StatusDescription);

      // A wait time on another day is expected with day and month before the time, and an abort
      // requested while waiting appends cancelling to the description.
      registration.WaitingUntil = new DateTime(2020, 7, 3, 9, 5, 0);
      registration.RequestAbort();
      Assert.Equal("cancelling", registration.Status);
      Assert.Equal("waiting to 3.07. 9:05:00 cancelling", registration.StatusDescription);
    }

    [Fact]
    public void StatusAfterTheEnd()
    {
      AsyncActionRegistration registration = Registration();
      registration.InProgress = false;
      // Once ended, Result false reads as FAILED and true as SUCCESS.
      Assert.Equal("FAILED", registration.Status);
      Assert.Equal("run failed", registration.StatusDescription);

      registration.Result = true;
      Assert.Equal("SUCCESS", registration.Status);
      Assert.Equal("run finished", registration.StatusDescription);

      registration.Result = false;
      registration.Waiting = true;
      registration.WaitingUntil = DateTime.Today.AddHours(14).AddMinutes(5);
      Assert.Equal("FAILED", registration.Status);
      // After the end the description keeps the wait time but says wait and finished, while the
      // status still follows Result.
      Assert.Equal("wait to 14:05:00 finished", registration.StatusDescription);

      registration.RequestAbort();
      // An abort after the end gives cancelled, not the cancelling seen while in progress.
      Assert.Equal("cancelled", registration.Status);
      Assert.Equal("wait to 14:05:00 cancelled", registration.StatusDescription);
    }

    [Fact]
    public void SubPhaseResetsProgressAndPhaseClearsSubPhase()
    {
      AsyncActionRegistration registration = Registration();
      registration.StartPhase("import");
      registration.StartSubPhase("products");
      registration.Progress(3, 10);

      registration.StartSubPhase("prices");
      // A new sub-phase zeroes the counters that Progress(3, 10) set.
      Assert.Equal(0, registration.CurrentIndex);
      Assert.Equal(0, registration.TotalCount);

      registration.StartPhase("export");
      // Starting a phase clears the sub-phase name to an empty string, not null.
      Assert.Equal("", registration.LastSubPhase);
    }

    [Fact]
    public void ElapsedStopsAtFinishTime()
    {
      AsyncActionRegistration registration = Registration();
      registration.StartTime = DateTime.Now.AddMinutes(-10);
      registration.FinishTime = registration.StartTime.AddMinutes(3);

      // Elapsed is measured up to FinishTime when one is set, so a start ten minutes ago still
      // gives three minutes.
      Assert.Equal(TimeSpan.FromMinutes(3), registration.Elapsed);
    }
  }
}
