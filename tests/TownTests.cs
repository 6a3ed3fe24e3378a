/*
 * Exercises the town's interaction scripts through the GameTest harness. Each test builds a small
 * scene holding a manager, a character and the object under test, then advances frames and presses
 * e. It then checks the manager's fields, the tip text and the loaded level. The manager's gold,
 * hasKey, questGiven and princessSaved values are the state shared between objects. Tests set
 * these values directly to reach later branches without replaying earlier steps.
 */
using UnityEngine;
using Xunit;

public class TownTests : GameTest
{
    /// <summary>
    /// To is the level the door loads. From is expected to end up in manager.levelFrom once the
    /// door is used.
    /// </summary>
    private static Door AddDoor(string to, string from)
    {
        Door door = Add<Door>("Door");
        door.gameObject.AddComponent<Collider2D>();
        door.To = to;
        door.From = from;
        return door;
    }

    [Fact]
    public void DoorShowsTheTipAndEOpensItsLevelRecordingWhereThePlayerCameFrom()
    {
        Manager manager = GameManager();
        Character();
        AddDoor("Village", "PlayerHouse");
        Frames();
        Assert.Equal("Press e to Interact", manager.tipText);
        Input.Press("e");
        Frames();
        Assert.Equal("PlayerHouse", manager.levelFrom);
        Assert.Equal("Village", Application.loadedLevelName);
    }

    [Fact]
    public void KeyedDoorWaitsForTheKeyAndLeavingClearsTheTip()
    {
        Manager manager = GameManager();
        chara character = Character();
        AddDoor("Cave", "Plains").needsKey = true;
        Frames();
        Input.Press("e");
        Frames();
        // Without hasKey, pressing e at a keyed door leaves no level loaded.
        Assert.Null(Application.loadedLevelName);
        // Moving the character five units away from the door is expected to clear the tip to an
        // empty string.
        character.transform.position = new Vector3(5f, 0f, 0f);
        Frames();
        Assert.Equal(string.Empty, manager.tipText);

        manager.hasKey = true;
        // Back at the same spot with hasKey set, the same press now loads Cave.
        character.transform.position = new Vector3(0f, 0f, 0f);
        Frames();
        Input.Press("e");
        Frames();
        Assert.Equal("Cave", Application.loadedLevelName);
    }

    [Fact]
    public void KeyIsPickedUpOnTouch()
    {
        Sound();
        Manager manager = GameManager();
        Character();
        Key key = Add<Key>("Key");
        key.gameObject.AddComponent<Collider2D>();
        Frames();
        Assert.True(manager.hasKey);
        Assert.Equal("Boop", Effect.clip.name);
        // Touching the key sets hasKey, plays Boop and removes the key's object from the scene.
        Assert.DoesNotContain(key.gameObject, Engine.objects);
    }

    [Fact]
    public void KingGivesTheQuestThenPaysOnceAfterTheRescue()
    {
        Sound();
        Manager manager = GameManager();
        Character();
        Add<King>("King").gameObject.AddComponent<Collider2D>();
        Frames();
        Assert.Equal("Press e to Interact", manager.tipText);
        Input.Press("e");
        Frames();
        Assert.True(manager.questGiven);
        Assert.Equal("Please save my daughter! Fiends have her captured up north!", manager.tipText);

        // Setting princessSaved directly lets the next press reach the reward branch. The 1000
        // gold is paid on that press only, so a third press leaves gold at 1000 and shows the
        // thank-you-again line.
        manager.princessSaved = true;
        Input.Press("e");
        Frames();
        Assert.Equal(1000, manager.gold);
        Assert.Equal("Thank you for saving my Daughter! Here is your reward.", manager.tipText);
        Input.Press("e");
        Frames();
        Assert.Equal(1000, manager.gold);
        Assert.Equal("Thank you again for saving my Daughter.", manager.tipText);
    }

    [Fact]
    public void PrincessIsSavedWithALineForTheQuestAndIsGoneOnALaterVisit()
    {
        Manager manager = GameManager();
        Character();
        Add<Princess>("Princess").gameObject.AddComponent<Collider2D>();
        Frames();
        // The first rescue happens with questGiven unset, so the self-rescue line shows. The
        // second press, with questGiven set, shows the line about the father.
        Input.Press("e");
        Frames();
        Assert.True(manager.princessSaved);
        Assert.Equal("You came on your own! Thank you! You have saved me!", manager.tipText);
        manager.questGiven = true;
        Input.Press("e");
        Frames();
        Assert.Equal("My father sent you! Oh how wonderfull! You have saved me!", manager.tipText);

        // A Princess added after princessSaved is true is expected to remove itself even without a
        // collider.
        Princess later = Add<Princess>("Princess");
        Frames();
        Assert.DoesNotContain(later.gameObject, Engine.objects);
    }

    // A fresh house interior whose villager the player talks to once.
    private static Manager Talk(string house, int gold)
    {
        // Clear resets the scene because one test calls Talk several times in a row.
        Clear();
        Sound();
        Manager manager = GameManager();
        manager.gold = gold;
        Character();
        // The door's From names the house, and the villager's reply is expected to depend on it.
        Add<Door>("HouseInterior", 50f).From = house;
        Add<PersonInHouse>("Villager").gameObject.AddComponent<Collider2D>();
        Frames();
        Input.Press("e");
        Frames();
        return manager;
    }

    [Fact]
    public void VillagersOpenTheStoresHealTheCottageAndGiveOneGold()
    {
        Talk("Shop", 0);
        Assert.Equal("Store", Application.loadedLevelName);
        Talk("Smithy", 0);
        Assert.Equal("SmithStore", Application.loadedLevelName);
        // Cottage loads Win with 1000 gold but nothing with 999, so the cutoff lies between those
        // two values.
        Talk("Cottage", 1000);
        Assert.Equal("Win", Application.loadedLevelName);
        Manager manager = Talk("Cottage", 999);
        Assert.Null(Application.loadedLevelName);
        Assert.StartsWith("Oh it's tragic.", manager.tipText);

        // In House2 the first talk pays one gold, taking 15 to 16. A second press pays nothing and
        // shows the small-talk line instead.
        manager = Talk("House2", 15);
        Assert.Equal(16, manager.gold);
        Input.Press("e");
        Frames();
        Assert.Equal(16, manager.gold);
        Assert.Equal("Hey, how's your day going? Im doing swell!", manager.tipText);
    }

    [Fact]
    public void StoreSellsTheShieldSwordAndPotionsAndLeadsBack()
    {
        Sound();
        Manager manager = GameManager();
        manager.gold = 260;
        // A GameObject named Sword exists so that buying the sword can be seen to deactivate it.
        GameObject sword = new GameObject("Sword");
        ShopButtons store = Add<ShopButtons>("Store");
        Frames();
        // Starting from 260 gold, the shield costs 50 and the sword 10, leaving 200 for two
        // potions at 100 each, so gold ends at 0.
        store.BuyShield();
        store.BuySword();
        store.BuyHeal();
        store.BuyHeal();
        Assert.True(manager.hasShield && manager.hasSword);
        Assert.False(sword.activeSelf);
        Assert.Equal(2, manager.numOfHeathPot);
        Assert.Equal(0, manager.gold);
        Assert.Equal("Boop", Effect.clip.name);

        // BackShop returns to Shop and BackSmithy returns to Smithy.
        store.BackShop();
        Frames();
        Assert.Equal("Shop", Application.loadedLevelName);
        store.BackSmithy();
        Frames();
        Assert.Equal("Smithy", Application.loadedLevelName);
    }

    [Fact]
    public void StoreSellsShieldAndSwordOnceAndNothingForTooLittleGold()
    {
        Sound();
        Manager manager = GameManager();
        // 49 gold is below the shield's 50 and a potion's 100, so both purchases fail but a
        // 10-gold sword succeeds. The second BuySword charges nothing because hasSword is already
        // set.
        manager.gold = 49;
        new GameObject("Sword");
        ShopButtons store = Add<ShopButtons>("Store");
        Frames();
        store.BuyShield();
        store.BuyHeal();
        Assert.False(manager.hasShield);
        Assert.Equal(0, manager.numOfHeathPot);
        Assert.Equal(49, manager.gold);
        store.BuySword();
        store.BuySword();
        Assert.Equal(39, manager.gold);

        manager.gold = 100;
        store.BuyShield();
        store.BuyShield();
        Assert.Equal(50, manager.gold);
        // With 9 gold, one short of the sword's 10, clearing hasSword still does not allow a
        // purchase.
        manager.gold = 9;
        manager.hasSword = false;
        store.BuySword();
        Assert.False(manager.hasSword);
    }
}
