// The host's part, played in place of the Unity editor: scenes, frames, keys, triggers and clicks.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// Loads the Menu scene first, then treats every line read from standard input as one frame and
    /// prints that frame's state line, until input ends.
    /// </summary>
    public static void Main()
    {
        SceneManager.LoadScene("Menu");
        for (string line; (line = Console.ReadLine()) != null;)
            Console.WriteLine(Step(line));
    }

    /// <summary>
    /// Build runs before the words so a freshly loaded scene has objects to receive them. It runs
    /// again after them because a click can call LoadScene, which empties the scene before this
    /// frame runs.
    /// </summary>
    public static string Step(string line)
    {
        Build();
        var words = line.Split(' ');
        var player = Find("Player");
        var spike = Find("Spike");
        foreach (var word in words)
        {
            // Only the first object tagged Spike is told. A hit sends OnTriggerEnter and a pass
            // sends OnTriggerExit, both with the player's BoxCollider; a pass then sends a second
            // exit with the point box's SphereCollider.
            if (player != null && spike != null && (word == "pass" || word == "hit"))
                spike.SendMessage(word == "hit" ? "OnTriggerEnter" : "OnTriggerExit", player.GetComponent<BoxCollider>());
            if (player != null && spike != null && word == "pass")
                spike.SendMessage("OnTriggerExit", Find("playerPointBox").GetComponent<SphereCollider>());
            // Other words look up the empty tag; a button is clicked only while its x scale is
            // positive, the same visibility test Show uses.
            var button = Find(word == "play" ? "btnPlay" : word == "again" ? "btnPlayAgin" : word == "menu" ? "btnMenu" : "");
            if (button?.transform.localScale.x > 0)
                button.SendMessage(word == "menu" ? "loadMenuScene" : "loadGameScene");
        }
        Build();
        // Each step is one 0.1-second frame with up held only if the line has the word up, so the
        // first such line after one without it counts as a key-down.
        Time.Frame(0.1f, words.Contains("up") ? [KeyCode.UpArrow] : []);
        return Show();
    }

    static GameObject Find(string tag) => GameObject.FindGameObjectWithTag(tag);

    static GameObject Make(string tag) => new GameObject(tag) { tag = tag };

    /// <summary>
    /// The MainCamera check limits this to once per scene load, since LoadScene clears all objects.
    /// The spike is a prefab kept out of the scene, which the spawner at x 10 clones.
    /// </summary>
    static void Build()
    {
        if (Find("MainCamera") != null)
            return;
        Make("MainCamera");
        if (SceneManager.GetActiveScene().name == "Menu")
        {
            Make("btnPlay").AddComponent<Scenes>();
            return;
        }
        var player = Make("Player");
        player.AddComponent<Rigidbody>();
        player.AddComponent<BoxCollider>();
        player.AddComponent<jetpackController>();
        var jetpack = player.AddComponent<particlesCont>();
        jetpack.particles = player.AddComponent<ParticleSystem>();
        jetpack.sound = player.AddComponent<AudioSource>();
        Make("playerPointBox").AddComponent<SphereCollider>();
        Make("playerScore").AddComponent<uiScore>().gameObject.AddComponent<Text>().text = "0";
        Make("1").AddComponent<Text>().text = "Game Over";
        Make("btnPlayAgin").AddComponent<Scenes>().gameObject.AddComponent<Text>();
        Make("btnMenu").AddComponent<Scenes>().gameObject.AddComponent<Text>();
        Make("Background").AddComponent<scroll>().gameObject.AddComponent<Renderer>();
        Make("Background").AddComponent<scroll2>().gameObject.AddComponent<Renderer>();
        var spikes = new GameObject("Spike", false) { tag = "Spike" };
        spikes.AddComponent<Rigidbody>();
        spikes.AddComponent<spikeMove>();
        spikes.AddComponent<spikeGap>().score = 10;
        spikes.AddComponent<killPlayer>();
        spikes.AddComponent<pointScore>();
        var spawner = Make("Respawn").AddComponent<spikeSpawner>();
        spawner.transform.position = new Vector3(10, 0, 0);
        spawner.spikes = spikes;
        spawner.spawnTimer = 3;
    }

    /// <summary>
    /// Gives a line such as "0.3s Game [0] player ..." with the time, the scene, the text of
    /// visible labels in fixed order, player state only where a Respawn object exists, and then the
    /// spikes and backgrounds.
    /// </summary>
    static string Show()
    {
        var shown = $"{Time.time:F1}s {SceneManager.GetActiveScene().name}";
        foreach (var tag in new[] { "playerScore", "1", "btnPlayAgin", "btnMenu" })
            if (Find(tag)?.transform.localScale.x > 0)
                shown += $" [{Find(tag).GetComponent<Text>().text}]";
        var player = Find("Player");
        if (Find("Respawn") != null)
            shown += player == null ? " player gone" : $" player {player.GetComponent<Rigidbody>().velocity}"
                + $" jetpack {player.GetComponent<ParticleSystem>().isPlaying}/{player.GetComponent<AudioSource>().isPlaying}";
        foreach (var spike in GameObject.FindGameObjectsWithTag("Spike"))
            shown += $" spike {spike.transform.position}{spike.GetComponent<Rigidbody>().velocity}";
        foreach (var layer in GameObject.FindGameObjectsWithTag("Background"))
            shown += $" background {layer.GetComponent<Renderer>().material.mainTextureOffset.x:F2}";
        return shown;
    }
}
