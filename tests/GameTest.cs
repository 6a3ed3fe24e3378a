/*
 * What every test starts from: an empty engine and no static state left by a level, and the
 * objects that most levels hold, under the names the scripts look up.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
    protected GameTest()
    {
        Clear();
    }

    protected static void Clear()
    {
        Engine.Reset();
        SoundCotroller.controller = null;
        Stay.inPlace = 0;
        typeof(Manager).GetField("managerInPlace", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
    }

    protected static AudioSource Music => SoundCotroller.controller.GetComponents<AudioSource>()[0];
    protected static AudioSource Effect => SoundCotroller.controller.GetComponents<AudioSource>()[1];

    protected static T Add<T>(string name, float x = 0f, float y = 0f) where T : Component, new()
    {
        GameObject thing = new GameObject(name);
        thing.transform.position = new Vector3(x, y, 0f);
        return thing.AddComponent<T>();
    }

    // The sound object, with a blank clip for each track and effect the scripts name.
    protected static SoundCotroller Sound()
    {
        AudioSource music = Add<AudioSource>("SoundController");
        music.gameObject.AddComponent<AudioSource>();
        string[] names = { "Library", "Castle", "Princess", "Village", "Shop", "Cave", "Cottage", "Houses", "Plains",
            "Boop", "FireballDeflect", "SlimeDeath", "SpitterDeath", "SpitterFire", "Swing" };
        SoundCotroller sound = music.gameObject.AddComponent<SoundCotroller>();
        sound.clips = System.Array.ConvertAll(names, name => new AudioClip { name = name });
        return sound;
    }

    protected static Manager GameManager() => Add<Manager>("gameManager");

    // A script's object as the levels hold it for the player and the mobs: a sprite and a trigger.
    protected static T Body<T>(string name, float x = 0f) where T : Component, new()
    {
        T script = Add<T>(name, x);
        script.gameObject.AddComponent<SpriteRenderer>();
        script.gameObject.AddComponent<Collider2D>();
        return script;
    }

    protected static chara Character() => Body<chara>("Character");

    // A bare collider with a tag, such as a sword or a shot, kept out of reach until it hits.
    protected static GameObject Weapon(string tag)
    {
        GameObject weapon = Add<Collider2D>(tag, 100f, 100f).gameObject;
        weapon.tag = tag;
        return weapon;
    }

    // A script that throws fails the test: the stand-in writes the exception out and goes on.
    protected static void Frames(int count = 1)
    {
        System.IO.StringWriter errors = new System.IO.StringWriter();
        System.Console.SetError(errors);
        for (int i = 0; i < count; i++)
        {
            Engine.Frame();
        }
        Assert.Equal(string.Empty, errors.ToString());
    }

    // One touch of weapon on target: they meet for a frame, then part for one.
    protected static void Hit(GameObject weapon, Component target)
    {
        weapon.transform.position = target.transform.position;
        Frames();
        weapon.transform.position = new Vector3(100f, 100f, 0f);
        Frames();
    }
}
