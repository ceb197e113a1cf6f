using UnityEngine;
using Xunit;

// One class, so that xunit runs these tests one at a time over the stand-in's static state.
public class ScriptTests
{
    [Fact]
    public void StartButtonOpensIntro()
    {
        Program.Open("Accueil");
        Program.Buttons().StartButton();
        // Loads asked for during a call are made only at the end of a frame, so one frame must
        // pass before the scene list changes.
        Player.Frame();
        Assert.Equal("Intro", Program.Scenes());
    }

    [Theory]
    [InlineData("Intro", "2")]
    [InlineData("10", "8")]
    [InlineData("23", "End")]
    [InlineData("2", "2")]
    [InlineData("Accueil", "Accueil")]
    public void SpaceAtTheClipsLastFrameMovesTheStoryOn(string scene, string next)
    {
        Program.Open(scene);
        // Filled clips have three frames, so this frame moves the clip from 0 to 1, short of the
        // last index 2, and the scene stays.
        Player.Frame(KeyCode.Space);
        Assert.Equal(scene, Program.Scenes());
        while (Program.Clip() is { } clip && clip.frame < (long)clip.frameCount - 1) Player.Frame();
        // Scenes without a clip skip the loop, so this is simply their second Space.
        Player.Frame(KeyCode.Space);
        Assert.Equal(next, Program.Scenes());
    }

    [Fact]
    public void IgnoreIntroLetsSpaceMoveOnAtOnce()
    {
        Program.Open("Intro");
        Program.Buttons().IgnoreIntro();
        Player.Frame(KeyCode.Space);
        Assert.Equal("2", Program.Scenes());
    }

    [Fact]
    public void ChoicesAreShownOnlyOnceTheClipEnds()
    {
        Program.Open("5");
        var clip = Program.Clip();
        while (clip.frame < (long)clip.frameCount - 1)
        {
            Assert.False(Program.ChoicesShown());
            Player.Frame();
        }
        Assert.True(Program.ChoicesShown());
    }

    [Theory]
    [InlineData(KeyCode.LeftControl)]
    [InlineData(KeyCode.RightControl)]
    public void ControlOpensTheConsoleAndEscapeClosesIt(KeyCode control)
    {
        Program.Open("4");
        // The console scene is added beside the story scene, not in its place.
        Player.Frame(control);
        Assert.Equal("4, Scene-testCMD", Program.Scenes());
        Player.Frame(KeyCode.Escape);
        Assert.Equal("4", Program.Scenes());
        Player.Frame(KeyCode.Escape);
        Assert.Equal("4", Program.Scenes());
    }

    [Theory]
    [InlineData("showsms", "3")]
    [InlineData("reset", "Accueil")]
    [InlineData("", "4, Scene-testCMD")]
    [InlineData("ShowSMS", "4, Scene-testCMD")]
    public void ReturnInTheConsoleLoadsTheSceneOfAnExactKeyword(string text, string scenes)
    {
        Program.Open("4");
        Player.Frame(KeyCode.LeftControl);
        // Field is non-null only if the opened console has focused its input.
        var field = Program.Field();
        Assert.NotNull(field);
        field.text = text;
        // Only exact lowercase keywords load a scene; other casing or empty text leaves the
        // console open.
        Player.Frame(KeyCode.Return);
        Assert.Equal(scenes, Program.Scenes());
    }
}
