/*
 * Plays scenes through Program.Play and checks spawn lanes, x and text, leftward movement,
 * removal, and that a short canvas gets none.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

public class CommentTests
{
    [Fact]
    public void CommentsSpawnInFreeLanesThenMoveLeftAndGo()
    {
        CommentMovement[] comments = Program.Play("hi\n\n\nlol", 400, 1080, 1);
        Vector2[] positions = comments.Select(c => c.GetComponent<RectTransform>().anchoredPosition).ToArray();
        // There must be at least as many distinct y values as comments, so no two share a lane,
        // and at most three.
        Assert.InRange(positions.Select(p => p.y).Distinct().Count(), comments.Length, 3);
        Assert.All(positions, p => Assert.InRange(p.x, 350, 449));
        Assert.All(positions, p => Assert.Contains(p.y, Enumerable.Range(0, 10).Select(i => i * 100f - 440)));
        Assert.All(comments, c => Assert.Matches("^(hi|lol)$", c.GetComponent<TMP_Text>().text));
        // One 5-second step at speed 200 moves 1000, past the mirror of any start from 350 to 449.
        PlayerLoop.Step(5);
        Assert.True(comments[0].GetComponent<RectTransform>().anchoredPosition.x < positions[0].x);
        Assert.DoesNotContain(comments[0], Object.FindObjectsOfType<CommentMovement>());
    }

    [Fact]
    public void CanvasShorterThan120GetsNoComments()
    {
        Assert.Empty(Program.Play("hi", 400, 100, 2));
    }
}
