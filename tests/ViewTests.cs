/*
 * Exercises the view components and the precondition checks. The lifetime and collision views are
 * driven by frames, Object.Destroy and SendMessage, and are observed through their events. The
 * physics views are written and read back through their bodies. A periodic timer is counted over
 * frames of the update ticker. Each Check extension is called with a failing and a passing value
 * to pin the exception type it throws.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UniPlay.Core.Ticking;
using UniPlay.Core.Verification;
using UniPlay.Core.View;
using UnityEngine;
using Xunit;

namespace Tests
{
  public class ViewTests
  {
    [Fact]
    public void GameObjectViewRaisesLifetimeEventsAndDestroysItsRoot()
    {
      var gameObject = new UnityEngine.GameObject();
      var view = gameObject.AddComponent<GameObjectView>();
      var events = new List<string>();
      view.OnStart += _ => events.Add("start");
      view.OnEnabled += _ => events.Add("enabled");
      view.OnDisabled += _ => events.Add("disabled");
      view.OnDestroyed += _ => events.Add("destroyed");

      Play.Frames(1);
      view.enabled = false;
      view.enabled = true;
      UnityEngine.Object.Destroy(gameObject);
      // The first frame raises start, and toggling enabled raises disabled then enabled.
      // Destroying the object raises disabled before destroyed.
      Assert.Equal(new[] { "start", "disabled", "enabled", "disabled", "destroyed" }, events);

      var owner = new UnityEngine.GameObject();
      var overridden = owner.AddComponent<GameObjectView>();
      var target = new UnityEngine.GameObject();
      // Setting the private override field by reflection makes Root point at an object other than
      // the one holding the view.
      typeof(GameObjectView).GetField("m_gameObjectOverride", BindingFlags.Instance | BindingFlags.NonPublic)
        .SetValue(overridden, target);
      Assert.Same(target, overridden.Root);
      // Destroy removes the override target, not the owner, and afterwards Root falls back to the
      // owner. Unity's overloaded equality makes a destroyed object compare equal to null.
      overridden.Destroy();
      Assert.True(target == null);
      Assert.False(owner == null);
      Assert.Same(owner, overridden.Root);
    }

    [Fact]
    public void CollisionViewRaisesEachCollisionAndTriggerWithTheOtherObject()
    {
      var gameObject = new UnityEngine.GameObject();
      var view = gameObject.AddComponent<CollisionView>();
      var other = new UnityEngine.GameObject();
      var otherCollider = other.AddComponent<BoxCollider>();
      var events = new List<string>();
      view.OnCollisionEntered += hit => events.Add(hit == other ? "entered" : "wrong");
      view.OnCollisionStayed += hit => events.Add(hit == other ? "stayed" : "wrong");
      view.OnCollisionExited += hit => events.Add(hit == other ? "exited" : "wrong");

      foreach (var phase in new[] { "Enter", "Stay", "Exit" })
        gameObject.SendMessage("OnCollision" + phase, new Collision(other));
      foreach (var phase in new[] { "Enter", "Stay", "Exit" })
        gameObject.SendMessage("OnTrigger" + phase, otherCollider);
      Assert.Equal(new[] { "entered", "stayed", "exited", "entered", "stayed", "exited" }, events);
    }

    [Fact]
    public void PhysicsViewsBringTheirBodyAndWriteIt()
    {
      var body = new UnityEngine.GameObject();
      var physics = body.AddComponent<PhysicsView>();
      // Adding the view also adds a Rigidbody, and the view writes to that body, so setting
      // Velocity shows up on it.
      var rigidbody = body.GetComponent<Rigidbody>();
      Assert.NotNull(rigidbody);
      Play.Frames(1);
      physics.Velocity = new Vector3(1, 2, 3);
      Play.AssertNear(new Vector3(1, 2, 3), rigidbody.velocity);

      var flat = new UnityEngine.GameObject();
      var physics2D = flat.AddComponent<Physics2DView>();
      Assert.NotNull(flat.GetComponent<Rigidbody2D>());
      Play.Frames(1);
      physics2D.Position = new Vector3(1, 2, 3);
      physics2D.Rotation = Quaternion.Euler(0, 0, 30);
      // The 2D view drops z, so (1, 2, 3) reads back as (1, 2, 0). The 30 degree turn around z is
      // kept to three decimals.
      Play.AssertNear(new Vector3(1, 2, 0), physics2D.Position);
      Assert.Equal(30, physics2D.Rotation.eulerAngles.z, 3);
    }

    [Fact]
    public void PeriodicTimerViewFiresOncePerPeriodOfItsTicker()
    {
      var timer = new PeriodicTimerView(EngineTickers.UpdateTicker, 0.5f);
      var triggers = 0;
      timer.OnTrigger += _ => triggers++;

      // 31 frames of 1/60 s make about 0.517 s, past the first 0.5 s period. 30 more reach about
      // 1.017 s, past the second, giving exactly two triggers.
      Play.Frames(31);
      Assert.Equal(1, triggers);
      Play.Frames(30);
      Assert.Equal(2, triggers);
    }

    [Fact]
    public void PreConditionChecksThrowForBrokenValuesOnly()
    {
      // A null value throws ArgumentNullException, even for the collection check. An empty string
      // throws ArgumentException, and an empty collection throws InvalidCastException.
      Assert.Throws<ArgumentNullException>(() => ((object)null).CheckIsNotNull());
      new object().CheckIsNotNull();
      Assert.Throws<ArgumentException>(() => "".CheckIsNotNullOrEmpty());
      "a".CheckIsNotNullOrEmpty();
      Assert.Throws<InvalidCastException>(() => new List<int>().CheckIsNotEmpty());
      Assert.Throws<ArgumentNullException>(() => ((List<int>)null).CheckIsNotEmpty());
      new List<int> { 1 }.CheckIsNotEmpty();

      // Zero fails NotZero and GreaterThanZero but passes NotNegative. Range failures throw
      // InvalidCastException for int and float alike.
      Assert.Throws<InvalidCastException>(() => 0.CheckNotZero());
      Assert.Throws<InvalidCastException>(() => 0.CheckGreaterThanZero());
      Assert.Throws<InvalidCastException>(() => (-1).CheckNotNegative());
      0.CheckNotNegative();
      1.CheckGreaterThanZero();
      Assert.Throws<InvalidCastException>(() => 0f.CheckNotZero());
      Assert.Throws<InvalidCastException>(() => 0f.CheckGreaterThanZero());
      Assert.Throws<InvalidCastException>(() => (-0.5f).CheckNotNegative());
      0f.CheckNotNegative();
      0.5f.CheckGreaterThanZero();

      Assert.Throws<InvalidOperationException>(() => "a".CheckNotEqual("a"));
      "a".CheckNotEqual("b");
      // A difference of 0.000001 counts as equal and throws, while 0.001 passes. The vector checks
      // apply the same tolerance to a single differing component.
      Assert.Throws<InvalidOperationException>(() => 1f.CheckNotApproximatelyEqual(1.000001f));
      1f.CheckNotApproximatelyEqual(1.001f);
      Assert.Throws<InvalidOperationException>(() => new Vector2(1, 1).CheckNotApproximatelyEqual(new Vector2(1, 1.000001f)));
      new Vector2(1, 1).CheckNotApproximatelyEqual(new Vector2(1, 1.001f));
      Assert.Throws<InvalidOperationException>(() => new Vector3(1, 1, 1).CheckNotApproximatelyEqual(new Vector3(1, 1, 1.000001f)));
      new Vector3(1, 1, 1).CheckNotApproximatelyEqual(new Vector3(1, 1, 1.001f));
      // CheckCondition throws when the predicate returns false for the value.
      Assert.Throws<InvalidOperationException>(() => 1.CheckCondition(value => value > 1));
      2.CheckCondition(value => value > 1);
    }
  }
}
