/*
 * Starts the game as the Unity player would: builds the Start and PlayerHouse levels, loads Start,
 * presses the start button and prints, after each step, the level, its track and the Character.
 */
using System;
using UnityEngine;

public static class Program {
    public static void Main()
    {
        Engine.scenes["Start"] = () =>
        {
            Sound();
            new GameObject("StartButton").AddComponent<startButton>();
        };
        Engine.scenes["PlayerHouse"] = () =>
        {
            Sound();
            new GameObject("gameManager").AddComponent<Manager>();
            GameObject character = new GameObject("Character");
            character.AddComponent<chara>();
            character.AddComponent<Move>();
            character.AddComponent<Animator>();
            character.AddComponent<SpriteRenderer>();
            character.AddComponent<Collider2D>();
            new GameObject("PlayerHouse").AddComponent<PlayerHouseScript>();
        };

        Application.LoadLevel("Start");
        Run();
        GameObject.Find("StartButton").GetComponent<startButton>().StartGame();
        Run();
    }

    private static void Run()
    {
        for (int i = 0; i < 3; i++)
        {
            Engine.Frame();
        }
        Console.WriteLine("Level " + Application.loadedLevelName + ", playing " + SoundCotroller.controller.GetComponent<AudioSource>().clip.name);
        GameObject character = GameObject.Find("Character");
        if (character != null)
        {
            Vector3 position = character.transform.position;
            Console.WriteLine("Character: health " + character.GetComponent<chara>().health + " at (" + position.x + ", " + position.y + ")");
        }
    }

    // The sound object, with a blank clip for each track and effect the scripts name.
    private static void Sound()
    {
        GameObject sound = new GameObject("SoundController");
        sound.AddComponent<AudioSource>();
        sound.AddComponent<AudioSource>();
        string[] names = { "Library", "Castle", "Princess", "Village", "Shop", "Cave", "Cottage", "Houses", "Plains",
            "Boop", "FireballDeflect", "SlimeDeath", "SpitterDeath", "SpitterFire", "Swing" };
        sound.AddComponent<SoundCotroller>().clips = Array.ConvertAll(names, name => new AudioClip { name = name });
    }
}
