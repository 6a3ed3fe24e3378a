/*
 * Checks the level scripts: the track and volume each plays, where each puts the character by the
 * manager's levelFrom, what the Plains spawn, and which objects live through a load. A level is
 * either added directly, with its Start running on the next frame, or built by an Engine.scenes
 * entry when a load falls due at a frame's end.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
    [Fact]
    public void StartMenuPlaysTheVillageTrackAndStartGameLoadsThePlayerHouse()
    {
        Sound();
        startButton button = Add<startButton>("StartButton");
        Frames();
        Assert.Equal("Village", Music.clip.name);
        // StartGame plays its effect at once but only queues the load, which happens at the end of
        // the next frame.
        button.StartGame();
        Assert.Equal("Boop", Effect.clip.name);
        Frames();
        Assert.Equal("PlayerHouse", Application.loadedLevelName);
    }

    [Fact]
    public void FirstManagerAndTwoStaysOutliveLevelsUntilThePlayerDies()
    {
        // Each Village load adds a second manager and another HUD, so the test can see duplicates
        // go.
        Engine.scenes["Village"] = () => { GameManager(); Add<Stay>("HUD"); };
        Manager first = GameManager();
        Add<Stay>("HUD");
        Add<Stay>("HUD");
        Add<Stay>("HUD");
        Frames();
        Application.LoadLevel("Village");
        // The first frame does the load; the second runs Start on what the Village built.
        Frames(2);
        Assert.Same(first.gameObject, Assert.Single(Engine.objects, o => o.name == "gameManager"));
        // Of the three HUDs added here and the one the Village adds, two remain.
        Assert.Equal(2, Engine.objects.Count(o => o.name == "HUD"));

        // Once the player is dead, one frame removes the kept manager and HUDs alike.
        first.playerAlive = false;
        Frames();
        Assert.DoesNotContain(Engine.objects, o => o.name == "HUD" || o.name == "gameManager");
        Application.LoadLevel("Village");
        Frames(2);
        GameObject next = GameObject.Find("gameManager");
        Application.LoadLevel("Village");
        Frames(2);
        // The manager built after the death is then the one that outlives the next load.
        Assert.Same(next, Assert.Single(Engine.objects, o => o.name == "gameManager"));
    }

    [Fact]
    public void VillageAndPlayerHousePlaceTheCharacterByWhereItCameFrom()
    {
        Sound();
        Manager manager = GameManager();
        chara character = Character();
        (string from, float x, float y)[] arrivals = { (null, -1.96f, -1.02f), ("Castle", -11.6f, 2.45f), ("Cave", 10.98f, -7.6f), ("Nowhere", -1.96f, -1.02f) };
        // An unknown origin such as "Nowhere" gets the same spot as none at all.
        foreach ((string from, float x, float y) in arrivals)
        {
            manager.levelFrom = from;
            // A new Village object is added on each pass. Earlier ones have already started, and
            // Start runs once per script, so only this one places the character.
            Add<VillageManager>("Village");
            Frames();
            Assert.Equal(new Vector3(x, y, 5f), character.transform.position);
        }
        manager.levelFrom = "Village";
        Add<PlayerHouseScript>("PlayerHouse");
        Frames();
        Assert.Equal(new Vector3(-4.63f, -6.86f, 0f), character.transform.position);
    }

    [Fact]
    public void PlainsFromTheSecretCaveOnlyPlaceThePlayerAndOtherwiseSpawnTheMobs()
    {
        Sound();
        Manager manager = GameManager();
        chara character = Character();
        // Inactive templates do nothing themselves; Instantiate makes the active "(Clone)" copies
        // counted below.
        GameObject spitter = new GameObject("Spitter"), slime = new GameObject("Slime");
        spitter.SetActive(false);
        slime.SetActive(false);
        manager.levelFrom = "SecretCave";
        SceneManager plains = Add<SceneManager>("SceneManager");
        plains.spitter = spitter;
        plains.slime = slime;
        Frames();
        Assert.Equal(new Vector3(13.75f, 20.61f, -5f), character.transform.position);
        Assert.DoesNotContain(Engine.objects, o => o.name.EndsWith("(Clone)"));

        manager.levelFrom = "Village";
        plains = Add<SceneManager>("SceneManager");
        plains.spitter = spitter;
        plains.slime = slime;
        Frames();
        Assert.Equal(new Vector3(-15.46f, -24.49f, -5f), character.transform.position);
        Assert.Equal(9, Engine.objects.Count(o => o.name == "Spitter(Clone)"));
        Assert.Equal(30, Engine.objects.Count(o => o.name == "Slime(Clone)"));
        // numOfMobs matches the nine spitters, not the thirty slimes.
        Assert.Equal(9, plains.numOfMobs);
    }

    [Fact]
    public void EachLevelPlaysItsTrackAtItsVolume()
    {
        Sound();
        // From the SecretCave the Plains add no mobs, so its row needs no templates.
        GameManager().levelFrom = "SecretCave";
        Character();
        Door interior = Add<Door>("HouseInterior", 50f);
        (Action add, string track, float volume)[] levels =
        {
            (() => Add<Book>("Book"), "Library", 0.5f),
            (() => Add<King>("King"), "Castle", 0.5f),
            (() => Add<caveMusic>("Cave"), "Princess", 1f),
            (() => Add<PlayerHouseScript>("PlayerHouse"), "Cottage", 0.3f),
            (() => Add<VillageManager>("Village"), "Village", 1f),
            (() => Add<SceneManager>("SceneManager"), "Plains", 0.5f),
            (() => { interior.From = "Shop"; Add<PersonInHouse>("Shopkeeper"); }, "Shop", 0.3f),
            (() => { interior.From = "Smithy"; Add<PersonInHouse>("Smith"); }, "Cave", 0.2f),
            (() => { interior.From = "Cottage"; Add<PersonInHouse>("Old Woman"); }, "Cottage", 0.3f),
            (() => { interior.From = "House3"; Add<PersonInHouse>("Villager"); }, "Houses", 0.3f),
        };
        foreach ((Action add, string track, float volume) in levels)
        {
            // These are cleared before each level, so the checks read what that level's Start set
            // and not an earlier one's.
            Music.clip = null;
            Music.volume = 0f;
            add();
            Frames();
            Assert.Equal(track, Music.clip.name);
            Assert.Equal(volume, Music.volume);
        }
    }

    [Fact]
    public void WinPlaysThePrincessTrackAndAClickReturnsToTheStart()
    {
        Sound();
        GameManager();
        Add<Stay>("HUD");
        Add<Win>("Win");
        Frames();
        Assert.Equal("Princess", Music.clip.name);
        // The click holds for the next frame only; two frames let the Win script act on it and the
        // load finish.
        Input.Click(0);
        Frames(2);
        Assert.Equal("Boop", Effect.clip.name);
        Assert.Null(GameObject.Find("gameManager"));
        Assert.Null(GameObject.Find("HUD"));
        Assert.Equal("Start", Application.loadedLevelName);

        Manager next = GameManager();
        Frames();
        Assert.Same(next.gameObject, GameObject.Find("gameManager"));
    }
}
