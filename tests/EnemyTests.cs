/*
 * Checks how the mobs fight. Each test lays out objects with the GameTest helpers and runs frames.
 * Hits land by moving a tagged collider onto a target for one frame and off for the next. The test
 * then reads the effect clip, the manager's counters and which objects remain.
 */
using UnityEngine;
using Xunit;

public class EnemyTests : GameTest
{
    [Fact]
    public void SlimeDiesOnTheSecondSwordHit()
    {
        Sound();
        Manager manager = GameManager();
        Slime slime = Body<Slime>("Slime");
        GameObject sword = Weapon("PlayerWeapon");
        // The first frame runs Start on every script added so far, before any hit lands.
        Frames();
        Hit(sword, slime);
        Assert.Equal(0, manager.gold);
        Hit(sword, slime);
        Assert.Equal("SlimeDeath", Effect.clip.name);
        Assert.Equal(2, manager.gold);
        Assert.Equal(1, manager.mobsKilled);
        // The dead slime stays in Engine.objects after the killing hit. It is gone within 15
        // frames, a quarter second at 1/60 per frame.
        Assert.Contains(slime.gameObject, Engine.objects);
        Frames(15);
        Assert.DoesNotContain(slime.gameObject, Engine.objects);
    }

    [Fact]
    public void SpitterFiresWithinFourUnitsAndDiesOnTheFifthHit()
    {
        Sound();
        Manager manager = GameManager();
        // Coming from the SecretCave, the Plains spawn no mobs, so the two spitters below are the
        // only ones.
        manager.levelFrom = "SecretCave";
        chara character = Character();
        SceneManager plains = Add<SceneManager>("SceneManager");
        Frames();
        character.transform.position = new Vector3(0f, 0f, 0f);
        plains.numOfMobs = 9;
        GameObject ball = new GameObject("Ball");
        // An inactive template gets no Start, Update or contacts; each shot is an active "(Clone)"
        // copy of it.
        ball.SetActive(false);
        Spitter near = null;
        foreach (float x in new[] { 4f, -4.1f })
        {
            Spitter spitter = Body<Spitter>("Spitter", x);
            spitter.cannonBall = ball;
            near = near ?? spitter;
        }
        Frames();
        Assert.Equal(new Vector3(4f, -0.18f, 0f), Assert.Single(Engine.objects, o => o.name == "Ball(Clone)").transform.position);
        Assert.Equal("SpitterFire", Effect.clip.name);

        GameObject sword = Weapon("PlayerWeapon");
        for (int i = 0; i < 4; i++)
        {
            Hit(sword, near);
        }
        Assert.Equal(9, plains.numOfMobs);
        Hit(sword, near);
        Assert.Equal("SpitterDeath", Effect.clip.name);
        Hit(sword, near);
        Assert.Equal(8, plains.numOfMobs);
        Assert.Equal(20, manager.gold);
    }

    [Fact]
    public void FireballHitsThePlayerAndASwordSendsItBack()
    {
        Sound();
        GameManager();
        chara character = Character();
        Add<FireBall>("Fireball", 4f).gameObject.AddComponent<Collider2D>();
        Frames(40);
        Assert.Equal(90, character.health);

        // The sword is set on this second fireball, so it becomes a PlayerWeapon and flies back
        // past x = 4, away from the character.
        FireBall back = Add<FireBall>("Fireball", 4f, 3f);
        back.gameObject.AddComponent<Collider2D>();
        Weapon("PlayerWeapon").transform.position = new Vector3(4f, 3f, 0f);
        Frames(10);
        Assert.Equal("PlayerWeapon", back.tag);
        Assert.Equal("FireballDeflect", Effect.clip.name);
        Assert.True(back.transform.position.x > 4f);
    }
}
