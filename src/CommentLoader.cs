/*
 * Splits the text asset into lines at Start and returns a random one on request.
 */
using UnityEngine;

public class CommentLoader : MonoBehaviour
{
    public TextAsset commentsFile;
    private string[] comments;

    void Start()
    {
        // По комментарию на строку, без пустых
        comments = commentsFile.text.Split(new char[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
    }

    public string GetRandomComment()
    {
        // Throws if called before Start or if the text has no non-empty lines.
        return comments[Random.Range(0, comments.Length)];
    }
}
