// Plays the Unity host's part: builds the objects that the scenes would hold, sets what the
// inspector would set, and runs frames. Each argument x,y is one frame with the left button held there.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>textsManager's 57 public Text fields, which the inspector fills.</summary>
    public static readonly FieldInfo[] labelFields = typeof(textsManager).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);

    public static void Main(string[] args)
    {
        SceneManager.activeSceneName = "Intro";
        new GameObject("Intro").AddComponent<timerIntro>();
        for (float time = 0.5f; SceneManager.activeSceneName != "TitleScene"; time += 0.5f)
        {
            Engine.Frame(0.5f);
            Console.WriteLine(time + " s: " + SceneManager.activeSceneName);
        }
        Console.WriteLine("Loaded TitleScene");

        textsManager labels = BuildTitle();
        Engine.Frame(0.5f);
        foreach (FieldInfo field in labelFields)
            Console.WriteLine(field.Name + " = " + ((Text)field.GetValue(labels)).text);

        AppManager app = BuildWriting();
        Input.heldButton = 0;
        foreach (string arg in args)
        {
            string[] point = arg.Split(',');
            Input.mousePosition = new Vector3(float.Parse(point[0]), float.Parse(point[1]), 0);
            Engine.Frame(0.5f);
        }
        Console.WriteLine(app.craies.Count + " pieces");
        foreach (GameObject piece in app.craies)
            Console.WriteLine(piece.name + " at " + piece.transform.position.x + "," + piece.transform.position.y + " on " + piece.transform.parent.gameObject.name);
    }

    /// <summary>The title scene's object with textsManager and a Text object for each of its fields.</summary>
    public static textsManager BuildTitle()
    {
        textsManager labels = new GameObject("Texts").AddComponent<textsManager>();
        foreach (FieldInfo field in labelFields)
            field.SetValue(labels, new GameObject(field.Name).AddComponent<Text>());
        return labels;
    }

    /// <summary>The AppManager, writing section on, and the board: centred at (400, 300), 600 by 400.</summary>
    public static AppManager BuildWriting()
    {
        AppManager app = new GameObject("AppManager").AddComponent<AppManager>();
        app.craie = new GameObject("craie");
        app.isWritingSection = true;
        RectTransform board = new GameObject("Board").AddComponent<RectTransform>();
        board.position = new Vector2(400, 300);
        board.sizeDelta = new Vector2(600, 400);
        board.gameObject.AddComponent<writeBoard>();
        return app;
    }
}
