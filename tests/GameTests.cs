/*
 * Runs Game.Main on scripted input with the console redirected and returns what it printed. Game
 * and scene state are static, so a test can inspect or change them after Play returns. BackToStart
 * places the ball, runs one frame and expects the score and a reset to (0, 2, -10).
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
    static string Play(string lines)
    {
        StringWriter output = new();
        Console.SetOut(output);
        Console.SetIn(new StringReader(lines));
        // A quit in an earlier run leaves this false, which would end Main before it reads any
        // input.
        Application.isPlaying = true;
        Game.Main();
        return $"{output}";
    }

    static void BackToStart(Vector3 from, int score)
    {
        Game.player.transform.position = from;
        Game.Frames(1);
        Assert.Equal(("Score: " + score, new Vector3(0, 2, -10)), (Game.score.text, Game.player.transform.position));
    }

    [Fact]
    public void MenusAndOptions()
    {
        // The \1 backreferences require the same scene 0 line to print twice more, after escape
        // and after quit.
        Assert.Matches(@"scene 2  difficulty 0.5  sensitivity 1\n(scene 0.*\n)Score.*\n\1\1$",
            Play("option\ndifficulty 0.5\nsensitivity 1\nmain\nplay\nescape\nquit\nplay"));
    }

    [Fact]
    public void RollSteerScoreAndCamera()
    {
        Assert.Contains("Score: 1  ball (0.1, 2.0, -9.6)  camera (0.1, 5.0, -15.6)",
            Play("option\ndifficulty 1\nsensitivity 0.5\nplay\na 1\nd 3"));
    }

    [Fact]
    public void FinishCrashAndFall()
    {
        Play("play");
        new Collider().transform.position = new(0, 2, 95);
        BackToStart(new(0, 2, 95), 2);
        GameObject[] obstacles = GameObject.FindGameObjectsWithTag("obstacle");
        Assert.Equal(2, Array.FindAll(obstacles, o => o.transform.position is { x: >= -7 and <= 6, z: >= 20 and <= 79 }).Length);
        BackToStart(obstacles[0].transform.position, 1);
        BackToStart(new(0, 2, 95), 2);
        BackToStart(new(9, -5, -10), 1);
    }
}
