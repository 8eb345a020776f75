/*
 * Runs the game through Host.Step, the same path the console host uses, and checks the state line
 * and objects after set numbers of 0.1-second frames. Each test's constructor loads the Game
 * scene, which clears all objects, and runs two frames so Start has run. Time.time and Input are
 * static and carry over between tests, so checks on time read it back rather than assume it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    public GameTests()
    {
        SceneManager.LoadScene("Game");
        Run(2);
    }

    /// <summary>
    /// Returns only the last frame's line; every frame repeats the same words, so Run(2, "pass")
    /// passes twice.
    /// </summary>
    static string Run(int frames, string line = "")
    {
        var shown = "";
        for (var i = 0; i < frames; i++)
            shown = Host.Step(line);
        return shown;
    }

    static GameObject Find(string tag) => GameObject.FindGameObjectWithTag(tag);

    static GameObject[] Spikes() => GameObject.FindGameObjectsWithTag("Spike");

    [Fact]
    public void JetpackLiftsWithParticlesAndSoundWhileUpIsHeld()
    {
        Assert.Contains("player (0.00, 5.00, 0.00) jetpack True/True", Run(1, "up"));
        Assert.Equal(4.5f, Find("Player").GetComponent<AudioSource>().time);
        Assert.Contains("jetpack False/False", Run(1));
    }

    [Fact]
    public void SpikesSpawnRaisedByTheGapAndMoveLeftForTwelveSeconds()
    {
        Find("Respawn").GetComponent<spikeSpawner>().spikes.GetComponent<spikeGap>().score = 1000;
        // 31 frames add 3.1 seconds, past the spawnTimer of 3 set in Build, and [^1] takes the
        // last Spike in scene order.
        Run(31);
        var spike = Spikes()[^1];
        Assert.Equal(10, spike.transform.position.x);
        Assert.InRange(spike.transform.position.y, 5, 15);
        Assert.Equal(-3, spike.GetComponent<Rigidbody>().velocity.x);
        Run(110);
        Assert.Contains(spike, Spikes());
        Run(12);
        Assert.DoesNotContain(spike, Spikes());
    }

    [Fact]
    public void SpikesGoAtATenthOfTheScoreAboveThirty()
    {
        Find("playerScore").GetComponent<uiScore>().scoredPoint(45);
        Run(31);
        Assert.Equal(-4, Spikes()[^1].GetComponent<Rigidbody>().velocity.x);
    }

    [Fact]
    public void PassingASpikeScoresOnePointOnceAndOnlyForThePointBox()
    {
        // An exit with the player's BoxCollider alone must leave the score at 0.
        Spikes()[0].SendMessage("OnTriggerExit", Find("Player").GetComponent<BoxCollider>());
        Assert.Contains("Game [0] ", Run(1));
        Assert.Contains("Game [1] ", Run(2, "pass"));
    }

    [Fact]
    public void AHitShowsTheGameOverScreenAndRemovesThePlayer()
    {
        Assert.Contains("Game [0] player (", Run(1));
        Assert.Contains("[0] [Game Over] [Play Again] [Menu] player gone", Run(1, "hit"));
    }

    [Fact]
    public void BackgroundLayersScrollWithTimeInOppositeDirections()
    {
        var shown = Run(1);
        Assert.EndsWith($"background {-Time.time * 0.1f:F2} background {Time.time * 0.1f:F2}", shown);
    }

    [Fact]
    public void PlayAgainStartsANewGameAndMenuLoadsTheMenu()
    {
        Run(1, "pass hit");
        Assert.Contains("Game [0] player (", Run(1, "again"));
        Run(1);
        Run(1, "hit");
        Assert.EndsWith("s Menu", Run(1, "menu"));
    }
}
