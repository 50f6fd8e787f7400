/*
 * Checks the camera pan and its callback, the mouse cast from screen to ground, and the text fade
 * by playing frames and asserting on the scene. Position checks use zero tolerance where a script
 * must land exactly on its target.
 */
using Code.Input;
using UniPlay.Core.Ticking;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
  public class GameTests
  {
    /// <summary>
    /// Counts the calls, so a test can show that the pan reports its end exactly once.
    /// </summary>
    private sealed class CountingCallback : CameraMoveCompleteCallback
    {
      public int Calls;

      public void MoveCompleteCallback() => Calls++;
    }

    [Fact]
    public void CameraPansToTheNextLevelEasingOutThenCallsBackOnce()
    {
      var camera = new GameObject();
      var controller = camera.AddComponent<CameraController>();
      var callback = new CountingCallback();

      controller.MoveToNextLevel(new Vector3(10, 0, 0), callback);
      Play.Frames(60);
      // 4.375 is the quadratic ease-out at a quarter of the pan: 10 × 0.25 × (2 − 0.25).
      Play.AssertNear(new Vector3(4.375f, 0, 0), camera.transform.position, 0.07f);
      Assert.Equal(0, callback.Calls);

      Play.Frames(180);
      // The pan ends by setting the target position itself rather than the last eased value, so no
      // tolerance is needed.
      Play.AssertNear(new Vector3(10, 0, 0), camera.transform.position, 0);
      Assert.Equal(1, callback.Calls);
      Play.Frames(60);
      Play.AssertNear(new Vector3(10, 0, 0), camera.transform.position, 0);
      Assert.Equal(1, callback.Calls);

      // A second pan with no callback must still end exactly on its target.
      controller.MoveToNextLevel(new Vector3(10, 5, 0));
      Play.Frames(240);
      Play.AssertNear(new Vector3(10, 5, 0), camera.transform.position, 0);
    }

    [Fact]
    public void MouseInputModelReportsMovesAndCastsToTheGround()
    {
      var cameraObject = new GameObject();
      cameraObject.transform.position = new Vector3(0, 10, 0);
      cameraObject.transform.rotation = Quaternion.Euler(90, 0, 0);
      var camera = cameraObject.AddComponent<Camera>();
      var ground = new GameObject { layer = 8 };
      ground.AddComponent<BoxCollider>().size = new Vector3(100, 1, 100);
      var model = new MouseInputModel(EngineTickers.UpdateTicker, camera, 1 << 8);
      var moves = 0;
      model.OnMouseMoved += moved =>
      {
        Assert.Same(model, moved);
        moves++;
      };

      UnityEngine.Input.mousePosition = new Vector3(400, 300, 0);
      Play.Frames(1);
      Assert.Equal(1, moves);
      // The screen centre looks straight down from y = 10 and meets the 100-wide box's top face at
      // y = 0.5.
      Play.AssertNear(new Vector3(0, 0.5f, 0), model.WorldPosition);

      UnityEngine.Input.mousePosition = new Vector3(800, 300, 0);
      Play.Frames(1);
      Assert.Equal(2, moves);
      // 7.313 is 9.5 × tan 30° × 800 / 600, the right screen edge of a 60° view from 9.5 units
      // above the top face.
      Play.AssertNear(new Vector3(7.313f, 0.5f, 0), model.WorldPosition, 0.005f);

      // A 0.05-pixel step is not reported. After two more steps exactly one move has been
      // reported, and the test does not pin which step gives it.
      UnityEngine.Input.mousePosition = new Vector3(800.05f, 300, 0);
      Play.Frames(1);
      Assert.Equal(2, moves);
      UnityEngine.Input.mousePosition = new Vector3(800.1f, 300, 0);
      Play.Frames(1);
      UnityEngine.Input.mousePosition = new Vector3(800.15f, 300, 0);
      Play.Frames(1);
      Assert.Equal(3, moves);

      var blind = new MouseInputModel(EngineTickers.UpdateTicker, camera, 1 << 9);
      UnityEngine.Input.mousePosition = new Vector3(400, 300, 0);
      // No collider is on layer 9, so the ray misses and gives the point 2000 units below the
      // camera's y of 10.
      Play.AssertNear(new Vector3(0, -1990, 0), blind.WorldPosition, 0.01f);
    }

    [Fact]
    public void FadeMeTextLowersAlphaEachFrameUntilGoneAndFadesStack()
    {
      var label = new GameObject();
      var text = label.AddComponent<Text>();
      text.color = new Color(1, 0.5f, 0, 1);
      var fade = label.AddComponent<FadeMeText>();
      // One frame first, so the new components have had Start before the fade begins.
      Play.Frames(1);

      fade.StartFade();
      Play.Frames(10);
      // 0.1 is lost over 10 frames, so alpha reaches zero near frame 100. The later 110 frames
      // pass that point, and the 5 after them show that the fade has stopped.
      Assert.InRange(text.color.a, 0.89f, 0.91f);
      Assert.Equal((1f, 0.5f, 0f), (text.color.r, text.color.g, text.color.b));
      Play.Frames(110);
      var end = text.color.a;
      Assert.True(end <= 0);
      Play.Frames(5);
      Assert.Equal(end, text.color.a);

      var other = new GameObject();
      var otherText = other.AddComponent<Text>();
      var twice = other.AddComponent<FadeMeText>();
      Play.Frames(1);
      twice.StartFade();
      twice.StartFade();
      Play.Frames(10);
      // Two fades take 0.2 over 10 frames, so each call adds its own lowering.
      Assert.InRange(otherText.color.a, 0.79f, 0.81f);
    }
  }
}
