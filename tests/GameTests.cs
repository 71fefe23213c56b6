/*
 * Tests the game through Engine's frame loop. Each test calls Start, which reloads the scene and
 * runs one frame so a single target is visible. It then clicks, plays frames and checks the scene,
 * the impact count and the labels.
 */
using UnityEngine;
using Xunit;

public class GameTests {
    /// <summary>
    /// Assert.Single fails when no target, or more than one, is visible.
    /// </summary>
    static GameObject Target() => Assert.Single(Engine.Scene, g => g.GetComponent<Renderer>()?.enabled == true);

    static GameObject Start() { Program.Load(); Engine.Frame(); return Target(); }

    static void Hit(GameObject t) => Engine.Click(t.transform.position.x, t.transform.position.y);

    [Fact]
    public void HitPlaysOnceHidesAndGoesOnceItsSoundHasPlayed() {
        var t = Start();
        Hit(t);
        Hit(t);
        Engine.Frame();
        Assert.Equal(1, Engine.played);
        Assert.NotSame(t, Target());
        // 0.4 s is 24 frames, still inside the 0.5 s impact clip, and 0.2 s more passes it.
        Engine.Play(0.4f);
        Assert.Contains(t, Engine.Scene);
        Engine.Play(0.2f);
        Assert.DoesNotContain(t, Engine.Scene);
    }

    [Fact]
    public void MissedTargetIsReplacedAfterItsSecond() {
        var t = Start();
        Engine.Play(0.9f);
        Assert.Same(t, Target());
        Engine.Play(0.2f);
        Assert.NotSame(t, Target());
    }

    [Fact]
    public void CountdownDropsByOneInASecond() {
        Start();
        // Scene[0] is the generator added first in Load, and it holds the countdown label.
        var label = Engine.Scene[0].GetComponent<GUIText>();
        var shown = int.Parse(label.text);
        Engine.Play(1.1f);
        Assert.Equal(shown - 1, int.Parse(label.text));
    }

    [Fact]
    public void GameEndsWithTheScoreAfterThirtySeconds() {
        Hit(Start());
        Engine.Play(30.1f);
        Assert.DoesNotContain(Engine.Scene, g => g.GetComponent<cible>() != null);
        Assert.False(Engine.Scene[0].GetComponent<GUIText>().enabled);
        Assert.Equal("Votre score est de : 1 cibles.\nVotre meilleur temps de réaction est : 0.0166 secondes.", Engine.Scene[1].GetComponent<GUIText>().text);
    }

    [Fact]
    public void EscapeQuits() {
        Start();
        Input.key = "escape";
        Engine.Frame();
        Assert.True(Application.quit);
    }
}
