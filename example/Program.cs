// Plays the part of the scene and of the engine (on the engine stand-in in stubs/) and prints
// what each of the game's scripts does.
using System;
using Code.Input;
using UniPlay.Core.View;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    const float FrameTime = 1 / 60f;

    // What the caller of MoveToNextLevel hands in to hear that the pan is done.
    class PrintWhenPanDone : CameraMoveCompleteCallback
    {
        public Transform Camera;

        public void MoveCompleteCallback()
        {
            Console.WriteLine($"callback: the pan is done, camera at {Camera.position}");
        }
    }

    public static void Main()
    {
        // The scene: a camera looking down on a 10 x 10 ground, a tick view and a UI text.
        var cameraObject = new GameObject("Camera");
        cameraObject.transform.position = new Vector3(0, 10, 0);
        cameraObject.transform.rotation = Quaternion.Euler(90, 0, 0);
        var camera = cameraObject.AddComponent<Camera>();
        var cameraController = cameraObject.AddComponent<CameraController>();

        var ground = new GameObject("Ground") { layer = 8 };
        ground.AddComponent<BoxCollider>().size = new Vector3(10, 1, 10);

        var tickView = new GameObject("Ticks").AddComponent<GenericTickView>();

        var label = new GameObject("Label");
        var text = label.AddComponent<Text>();
        var fadeMeText = label.AddComponent<FadeMeText>();

        // As the game's other scripts would: mouse input on the tick view's ticker.
        var mouse = new MouseInputModel(tickView.Ticker, camera, 1 << ground.layer);
        mouse.OnMouseMoved += model => Console.WriteLine($"  mouse moved: world point {model.WorldPosition}");

        Engine.Frame(FrameTime);

        Console.WriteLine("Mouse (the ground is 10 x 10 at y = 0, the camera 10 above it):");
        var mousePoints = new[]
        {
            (new Vector3(400, 300, 0), "on the ground"),
            (new Vector3(600, 450, 0), "on the ground"),
            (new Vector3(600.05f, 450, 0), "0.05 pixel on, too small to report"),
            (new Vector3(800, 300, 0), "off the ground: the point 2000 units along the ray"),
        };
        foreach (var (point, where) in mousePoints)
        {
            Console.WriteLine($"mouse at {point}, {where}");
            UnityEngine.Input.mousePosition = point;
            Engine.Frame(FrameTime);
        }

        Console.WriteLine("Text fade and camera pan to (10, 10, 0):");
        fadeMeText.StartFade();
        cameraController.MoveToNextLevel(new Vector3(10, 10, 0), new PrintWhenPanDone { Camera = cameraObject.transform });
        var textGone = false;
        for (var frame = 1; frame <= 250; frame++)
        {
            Engine.Frame(FrameTime);
            if (!textGone && frame % 10 == 0)
                Console.WriteLine($"frame {frame}: text alpha {text.color.a:F2}");
            if (!textGone && text.color.a <= 0)
            {
                Console.WriteLine($"frame {frame}: the text is gone");
                textGone = true;
            }
            if (frame % 30 == 0)
                Console.WriteLine($"frame {frame}: camera at {cameraObject.transform.position}");
        }
    }
}
