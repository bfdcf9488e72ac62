/*
 * Drives the game's scripts from console lines standing in for Unity's player loop. Main registers
 * Build as the scene loader and loads scene 0. Each input line then sets the held key, and either
 * runs frames in scene 1, sets a slider named by a Game field, or calls the word as a method name.
 * Frames steps the ball by its velocity, then sends collisions and Update. Messages reach
 * components only through Send, which calls the named method by reflection on every component in
 * Component.scene.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static System.Reflection.BindingFlags;

// Plays the Unity player's part.
public static class Game
{
    public static int scene;
    public static PlayerControlScript player;
    public static Text score;
    public static Slider difficulty, sensitivity;
    static Transform view;

    static void Build(int index)
    {
        scene = index;
        if(index == 1)
        {
            // The prefab is an asset.
            SpawnObstacleScript spawner = new() { obstacle = new GameObject { tag = "obstacle" }.transform, amount = 1 };
            // The prefab's Transform is taken out of the scene list, so it gets no messages and is
            // not found as a placed obstacle by tag.
            Component.scene.Remove(spawner.obstacle);
            player = new PlayerControlScript { spawner = spawner, rb = new(), standardForwardForce = 50, sideForce = 50 };
            player.transform.position = new Vector3(0, 2, -10);
            // The new Text is stored in Game.score as well, so Main can print it.
            new ScoreDisplayScript { score = score = new(), spawner = spawner };
            view = new CameraFollowScript { follow = player.transform, offset = new Vector3(0, 3, -6) }.transform;
        }
        else
        {
            new MenuButtonScript();
        }
        if(index == 2)
        {
            // The sliders are kept in fields named difficulty and sensitivity, which Main looks up
            // by the input word.
            new PersistScript { difficultySlider = difficulty = new(), sensitivitySlider = sensitivity = new() };
        }
        Send("Start");
    }

    static void Send(string message, params object[] args)
    {
        // The list is copied first, so components that scripts add or destroy while handling the
        // message do not disturb the loop.
        Array.ForEach(Component.scene.ToArray(), c => c.GetType().GetMethod(message, Public | NonPublic | Instance)?.Invoke(c, args));
    }

    public static void Frames(int count)
    {
        // The loop stops early if a script loads another scene mid-run.
        for(; count > 0 && scene == 1; count--)
        {
            Send("FixedUpdate");
            Vector3 v = player.rb.velocity, p = player.transform.position;
            // The ground ends at x 8 on either side.
            p = player.transform.position = new Vector3(p.x + v.x * Time.deltaTime, Math.Abs(p.x) > 8 ? p.y - 0.5f : p.y, p.z + v.z * Time.deltaTime);
            // The hit box is 1 unit in x and z. Height is ignored.
            Component.scene.FindAll(c => c is Collider && Math.Abs(c.transform.position.x - p.x) <= 1 && Math.Abs(c.transform.position.z - p.z) <= 1)
                .ForEach(c => Send("OnCollisionEnter", new Collision { collider = (Collider)c }));
            Send("Update");
        }
    }

    public static void Main()
    {
        SceneManager.build = Build;
        SceneManager.LoadScene(0);
        for(string line; Application.isPlaying && (line = Console.ReadLine()) != null;)
        {
            // The key held, and maybe a number.
            string[] words = line.Split(' ');
            Input.key = words[0];
            // A bare key gives 1, so one frame runs in scene 1.
            float number = words.Length > 1 ? float.Parse(words[1]) : 1;
            if(scene == 1)
            {
                // The cast truncates, so 2.7 runs 2 frames and 0 runs none.
                Frames((int)number);
            }
            else if(typeof(Game).GetField(words[0])?.GetValue(null) is Slider slider)
            {
                slider.value = number;
            }
            else
            {
                // Components without a method of exactly this name are skipped.
                Send(words[0]);
            }
            // This Update also follows the Updates already sent by Frames.
            Send("Update");
            Console.WriteLine(scene == 1
                ? $"{score.text}  ball {player.transform.position}  camera {view.position}"
                : $"scene {scene}  difficulty {PersistScript.difficulty}  sensitivity {PersistScript.sensitivity}");
        }
    }
}
