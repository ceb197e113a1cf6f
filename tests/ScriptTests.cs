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
        Player.Frame();
        Assert.Equal("Intro", Program.Scenes());
    }
}
