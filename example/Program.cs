// The start: builds the scene that the Unity editor would hold and plays it.
using System.IO;
using TMPro;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Expects a comments file path, canvas width, canvas height and a whole number of seconds in
    /// args, and prints x, y and text of every comment still live after play.
    /// </summary>
    public static void Main(string[] args)
    {
        foreach (CommentMovement comment in Play(File.ReadAllText(args[0]), float.Parse(args[1]), float.Parse(args[2]), int.Parse(args[3])))
        {
            Vector2 position = comment.GetComponent<RectTransform>().anchoredPosition;
            System.Console.WriteLine($"{position.x} {position.y} {comment.GetComponent<TMP_Text>().text}");
        }
    }

    public static CommentMovement[] Play(string comments, float width, float height, int seconds)
    {
        // The live list is static, so without clearing it, behaviours from an earlier call, as in
        // the tests, would keep running and be returned.
        Object.live.Clear();
        RectTransform canvas = new GameObject().AddComponent<RectTransform>();
        canvas.rect = new Rect { width = width, height = height };
        GameObject prefab = new GameObject();
        prefab.AddComponent<RectTransform>();
        prefab.AddComponent<TextMeshProUGUI>();
        GameObject scene = new GameObject();
        scene.AddComponent<CommentLoader>().commentsFile = new TextAsset { text = comments };
        CommentManager manager = scene.AddComponent<CommentManager>();
        manager.commentPrefab = prefab;
        manager.canvasTransform = canvas;
        // Each step advances 0.25 seconds, so seconds 2 gives 8 steps.
        for (int frame = 0; frame < seconds * 4; frame++)
        {
            PlayerLoop.Step(0.25f);
        }
        return Object.FindObjectsOfType<CommentMovement>();
    }
}
