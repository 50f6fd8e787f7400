/*
 * Checks three ways of driving tick delegates: a view ticked by engine frames, a ticker that
 * applies delegate changes made during a pass only after that pass, and a sub ticker that
 * registers with a master ticker. Engine.Frame feeds explicit deltas, and Play.Frames steps 1/60 s
 * frames.
 */
using System.Collections.Generic;
using UniPlay.Core.Ticking;
using UniPlay.Core.Time;
using UniPlay.Core.View;
using UnityEngine;
using Xunit;

namespace Tests
{
  public class TickingTests
  {
    [Fact]
    public void GenericTickViewTicksEachFrameWhileEnabledAndAlive()
    {
      var gameObject = new UnityEngine.GameObject();
      var view = gameObject.AddComponent<GenericTickView>();
      var deltas = new List<float>();
      view.Ticker.AddDelegate(time => deltas.Add(time.DeltaTime));

      Engine.Frame(0.02f);
      Engine.Frame(0.03f);
      Assert.Equal(new[] { 0.02f, 0.03f }, deltas);
      // Each delegate receives the delta of the frame that ticked it. Here that is 0.03, the same
      // value the engine reports as the last frame time.
      Assert.Equal(UnityEngine.Time.deltaTime, deltas[1]);

      view.enabled = false;
      Play.Frames(1);
      Assert.Equal(2, deltas.Count);
      view.enabled = true;
      Play.Frames(1);
      Assert.Equal(3, deltas.Count);

      Object.Destroy(gameObject);
      Play.Frames(1);
      Assert.Equal(3, deltas.Count);
    }

    [Fact]
    public void ExternalTickerAppliesChangesMadeWhileTickingAfterThePass()
    {
      var ticker = new ExternalTicker { Enabled = true };
      var changes = 0;
      ticker.OnDelegatesChanged += _ => changes++;
      var runs = new List<string>();
      OnTickDelegate late = _ => runs.Add("late");
      OnTickDelegate once = null;
      once = _ =>
      {
        runs.Add("once");
        ticker.RemoveDelegate(once);
        ticker.AddDelegate(late);
      };
      ticker.AddDelegate(once);
      Assert.Equal(1, changes);

      // During this pass, once removes itself and adds late. Late does not run yet, and both
      // changes together raise OnDelegatesChanged only once, taking the count from one to two.
      ticker.Tick(EngineTimes.ScaledTime);
      Assert.Equal(new[] { "once" }, runs);
      Assert.Equal(2, changes);

      ticker.Tick(EngineTimes.ScaledTime);
      Assert.Equal(new[] { "once", "late" }, runs);
      Assert.Equal(2, changes);

      ticker.Enabled = false;
      ticker.Tick(EngineTimes.ScaledTime);
      Assert.Equal(2, runs.Count);
    }

    [Fact]
    public void SubTickerIsRegisteredOnlyWhileEnabledAndHoldingDelegates()
    {
      var master = new ExternalTicker { Enabled = true };
      var sub = new SubTicker(master, false);
      var runs = 0;
      OnTickDelegate count = _ => runs++;

      sub.AddDelegate(count);
      // Adding a delegate while the sub ticker is disabled leaves the master empty. Enabling
      // registers it, while disabling or removing its last delegate unregisters it.
      Assert.False(master.HasRegisteredDelegates);
      sub.Enabled = true;
      Assert.True(master.HasRegisteredDelegates);
      master.Tick(EngineTimes.ScaledTime);
      Assert.Equal(1, runs);

      sub.Enabled = false;
      Assert.False(master.HasRegisteredDelegates);
      sub.Enabled = true;
      sub.RemoveDelegate(count);
      Assert.False(master.HasRegisteredDelegates);
    }
  }
}
