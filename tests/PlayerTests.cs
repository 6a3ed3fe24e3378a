/*
 * Checks the player's side: movement from the input axes, the camera following within the scene
 * bounds, damage to health and shield, the HUD reading the manager and character, and the sword.
 * Each test builds only the objects the scripts look up, by name. It then sets input or fields,
 * runs frames and reads back transforms, animator flags and UI values.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayerTests : GameTest
{
    [Fact]
    public void AxesMoveTheCharacterSetTheWalkFlagsAndMirrorItOncePerTurn()
    {
        Move move = Add<Move>("Character");
        Animator animator = move.gameObject.AddComponent<Animator>();
        Input.SetAxis("Horizontal", -1f);
        Frames(2);
        // Start and Update run in the same first frame, so each of the two frames moves one step
        // of speed times deltaTime.
        Assert.Equal(-2f * move.speed * Time.deltaTime, move.transform.position.x, 5);
        Assert.True(animator.GetBool("isMovingForward"));
        // Holding left for two frames still reads 180, so the mirror turn is made once when the
        // direction changes, not every frame.
        Assert.Equal(180f, move.transform.eulerAngles.y);
        Input.SetAxis("Horizontal", 1f);
        Frames();
        Assert.Equal(0f, move.transform.eulerAngles.y);

        Input.SetAxis("Horizontal", 0f);
        Input.SetAxis("Vertical", -1f);
        Frames();
        Assert.False(animator.GetBool("isMovingForward"));
        Assert.True(animator.GetBool("isMovingDownward"));
        Input.SetAxis("Vertical", 0f);
        Frames();
        Assert.False(animator.GetBool("isMovingDownward"));
    }

    [Fact]
    public void CameraFollowsTheCharacterWithinTheSceneBounds()
    {
        // No components are needed on the character for the cameras to follow it.
        GameObject character = new GameObject("Character");
        Follow follow = Add<Follow>("Main Camera");
        Follow fixedX = Add<Follow>("Tower Camera");
        foreach (Follow camera in new[] { follow, fixedX })
        {
            camera.gameObject.AddComponent<Camera>();
            camera.sceneXBound = 20f;
            camera.sceneYBound = 10f;
        }
        fixedX.dontX = true;
        // Half the view's width is orthographicSize times width over height, 5 × 1920 / 1080 ≈
        // 8.89. So the expected x stops at 20 − 8.89 ≈ 11.11, and y stops at 10 − 5 = 5.
        float edge = 20f - 5f * 1920 / 1080;
        character.transform.position = new Vector3(100f, 50f, 3f);
        Frames();
        Assert.Equal(new Vector3(edge, 5f, -10f), follow.transform.position);
        // With dontX set, x stays at 0 while y still follows.
        Assert.Equal(new Vector3(0f, 5f, -10f), fixedX.transform.position);
        character.transform.position = new Vector3(-100f, -50f, 0f);
        Frames();
        Assert.Equal(new Vector3(-edge, -5f, -10f), follow.transform.position);
        character.transform.position = new Vector3(3f, 2f, 0f);
        Frames();
        Assert.Equal(new Vector3(3f, 2f, -10f), follow.transform.position);
    }

    [Fact]
    public void ProjectileCostsTenHealthAndTheLastHitKillsThePlayer()
    {
        Manager manager = GameManager();
        chara character = Character();
        GameObject shot = Weapon("EnemyProjectile");
        Frames();
        Hit(shot, character);
        Assert.Equal(90, character.health);
        // At 10 health one more 10-point hit is fatal, and the load to Start falls within Hit's
        // two frames.
        character.health = 10;
        Hit(shot, character);
        Assert.False(manager.playerAlive);
        Assert.Equal("Start", Application.loadedLevelName);
    }

    [Fact]
    public void ShieldTakesHitsWhileOwnedAndIsLostAtZero()
    {
        Manager manager = GameManager();
        chara character = Character();
        GameObject shot = Weapon("EnemyProjectile");
        manager.hasShield = true;
        Frames();
        Hit(shot, character);
        Assert.Equal(40, character.shield);
        Assert.Equal(100, character.health);
        character.shield = 10;
        Hit(shot, character);
        Assert.False(manager.hasShield);
        Hit(shot, character);
        Assert.Equal(0, character.shield);
        Assert.Equal(90, character.health);

        // With 5 shield left, a 10-point hit splits: 5 is taken by the shield and 5 by health, 90
        // down to 85, and the shield is lost.
        manager.hasShield = true;
        character.shield = 5;
        Hit(shot, character);
        Assert.Equal(85, character.health);
        Assert.Equal(0, character.shield);
        Assert.False(manager.hasShield);
    }

    [Fact]
    public void HudFollowsHealthPotionsShieldGoldAndTip()
    {
        Manager manager = GameManager();
        chara character = Character();
        GameObject potion = new GameObject("HeathPotion");
        Slider shieldBar = Add<Slider>("Shield Bar");
        HealthBar bar = Add<HealthBar>("Health Bar");
        Slider health = bar.gameObject.AddComponent<Slider>();
        Text gold = Add<Text>("Gold");
        // GetComponentInParent checks the counter's own object and then its parents, so parenting
        // it under Gold puts that Text within reach.
        Add<GoldCounter>("Gold Counter").transform.parent = gold.transform;
        Text tip = Add<Text>("Tip");
        tip.gameObject.AddComponent<TipText>();
        manager.gold = 42;
        manager.tipText = "Hello";
        Frames();
        Assert.Equal(100f, health.value);
        // With no potions and no shield, the potion object and the shield bar are switched off.
        Assert.False(potion.activeSelf);
        Assert.False(shieldBar.gameObject.activeSelf);
        Assert.Equal("42", gold.text);
        Assert.Equal("Hello", tip.text);

        character.health = 40;
        manager.numOfHeathPot = 1;
        manager.hasShield = true;
        Frames();
        Assert.Equal(40f, health.value);
        Assert.True(potion.activeSelf && shieldBar.gameObject.activeSelf);
        Assert.Equal(50f, shieldBar.value);
        bar.UseHeathPotion();
        Assert.Equal(100, character.health);
        Assert.Equal(0, manager.numOfHeathPot);
        character.health = 30;
        // With no potion left, a second use changes nothing.
        bar.UseHeathPotion();
        Assert.Equal(30, character.health);
    }

    [Fact]
    public void SwordNeedsTheManagersSwordAndSwingsOnClick()
    {
        Sound();
        Manager manager = GameManager();
        Swing without = Add<Swing>("Sword");
        Frames();
        // Without the manager's hasSword, the sword removes itself in its first frame.
        Assert.DoesNotContain(without.gameObject, Engine.objects);

        manager.hasSword = true;
        Swing sword = Add<Swing>("Sword");
        Animator animator = sword.gameObject.AddComponent<Animator>();
        Frames();
        Assert.Equal("PlayerWeapon", sword.tag);
        Input.Click(0);
        // The click holds for this frame only, so Swinging is set here and cleared the frame
        // after.
        Frames();
        Assert.True(animator.GetBool("Swinging"));
        Assert.Equal("Swing", Effect.clip.name);
        Frames();
        Assert.False(animator.GetBool("Swinging"));
    }
}
