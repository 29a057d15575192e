/*
 * Tests the weapon shop, the store purchase paths and the character packages. The Shop helper
 * wires a CharactorController with 42 weapon objects and a coin display with ten digit sprites. It
 * marks weapon 0 as owned and sets 150 coins. Ownership is read back from PlayerPrefs: a weapon's
 * index as the key, all and ad for store unlocks, and a package number followed by all for
 * packages. CharactorNumber and CharactorABC hold the chosen character and its kind. Purchases
 * finish through PaymentManager.Instance.FinishTransaction, and their pop-ups are captured by
 * redirecting Console output.
 */
using UnityEngine;
using SA.IOSNative.StoreKit;
using Xunit;

public class ShopTests : Lay
{
    CharactorController Shop()
    {
        Sounds();
        CharactorController shop = Wired<CharactorController>(false);
        shop.character = Gos(42);
        shop.uICoin1 = Wired<UICoin1>();
        shop.uICoin1.yellowNumber = Sprites(10);
        // Key 0 set to 1 marks weapon 0 as owned, which is why go shows instead of buy1 at first.
        PlayerPrefs.SetInt("0", 1);
        PlayerPrefs.SetInt("Coin", 150);
        Frames(1);
        return shop;
    }

    [Fact]
    public void BrowsingShowsOneWeaponAndBuyingWithCoinsUnlocksIt()
    {
        CharactorController shop = Shop();
        Assert.True(shop.character[0].activeSelf);
        Assert.False(shop.minus.activeSelf);
        Assert.True(shop.minus1.activeSelf);
        Assert.True(shop.go.activeSelf);
        Assert.False(shop.buy1.activeSelf);
        Assert.True(shop.blueLight.activeSelf);

        // MinusEnd wraps from 0 to 41, the last of 42, and AddEnd wraps back to 0. Weapon 41 shows
        // the yellow light instead of the blue one.
        shop.MinusEnd();
        Assert.False(shop.character[0].activeSelf);
        Assert.True(shop.character[41].activeSelf);
        Assert.True(shop.yellowLight1.activeSelf);
        Assert.False(shop.blueLight.activeSelf);
        Assert.False(shop.add.activeSelf);
        Assert.True(shop.add1.activeSelf);
        shop.AddEnd();
        Assert.True(shop.character[0].activeSelf);
        Assert.False(shop.character[41].activeSelf);
        Assert.True(shop.add.activeSelf);
        // Five Add1 steps, then one Minus1 and one Add1, land on index 5, with only that weapon
        // active.
        for (int i = 0; i < 5; i++) shop.Add1();
        shop.Minus1();
        shop.Add1();
        Assert.True(shop.character[5].activeSelf);
        Assert.Single(System.Array.FindAll(shop.character, c => c.activeSelf));
        Assert.True(shop.buy1.activeSelf);
        Assert.False(shop.go.activeSelf);

        // Buying weapon 5 for 100 leaves 150 - 100 = 50 coins and stores 1 under key 5. Buying
        // weapon 6 then fails because 50 is under 100, leaving the coins and key 6 unchanged.
        shop.BuyThis(100);
        Assert.Equal(50, PlayerPrefs.GetInt("Coin"));
        Assert.Equal(1, PlayerPrefs.GetInt("5"));
        Assert.True(shop.go.activeSelf);
        shop.Add1();
        shop.BuyThis(100);
        Assert.Equal(50, PlayerPrefs.GetInt("Coin"));
        Assert.Equal(0, PlayerPrefs.GetInt("6"));
        Assert.True(shop.buy1.activeSelf);
        shop.Minus1();
        shop.SaveCharactorNumber();
        Assert.Equal(5, PlayerPrefs.GetInt("CharactorNumber"));

        // CharactorChange shows the saved weapon 5 with the blue light. After CharacterChange with
        // 40 saved, the yellow light is on and weapon 5 is hidden.
        CharactorChange main = Wired<CharactorChange>();
        main.character = Gos(42);
        Frames(1);
        Assert.True(main.character[5].activeSelf);
        Assert.True(main.blueLight.activeSelf);
        Assert.False(main.yellowLight.activeSelf);
        PlayerPrefs.SetInt("CharactorNumber", 40);
        main.CharacterChange();
        Assert.False(main.character[5].activeSelf);
        Assert.True(main.yellowLight.activeSelf);
    }

    [Fact]
    public void TheStoreAnswersUnpaidAndAPurchaseThatGoesThroughUnlocks()
    {
        CharactorController shop = Shop();
        Buy buy = Add<Buy>();
        ADRemove remove = Wired<ADRemove>(false);
        Frames(1);
        Assert.Equal(1, PlayerPrefs.GetInt("2"));
        var output = new System.IO.StringWriter();
        var console = System.Console.Out;
        System.Console.SetOut(output);
        buy.Restore();
        // With no finished transaction, Restore reports success and the purchase of all reports
        // failure, and nothing unlocks.
        shop.BuyWithIdAll0Ad1(0);
        Frames(1);
        Assert.Contains("Pop-up: Success: Restore Compleated", output.ToString());
        Assert.Contains("Pop-up: Transaction Failed", output.ToString());
        Assert.Equal(0, PlayerPrefs.GetInt("all"));
        Assert.False(shop.ButtonAllUnlocked.activeSelf);

        shop.BuyWithIdAll0Ad1(1);
        // A Deferred state leaves ad at 0. Purchased sets it to 1 and swaps the unlock buttons.
        PaymentManager.Instance.FinishTransaction("hunt.ad", PurchaseState.Deferred);
        Assert.Equal(0, PlayerPrefs.GetInt("ad"));
        PaymentManager.Instance.FinishTransaction("hunt.ad", PurchaseState.Purchased);
        Assert.Equal(1, PlayerPrefs.GetInt("ad"));
        Assert.True(shop.ButtonAdUnlocked.activeSelf);
        Assert.False(shop.ButtonAdUnlock.activeSelf);
        Assert.Contains("Pop-up: Store Kit Response: product hunt.ad state: Purchased", output.ToString());
        Frames(1);

        shop.BuyWithIdAll0Ad1(0);
        // A Restored state unlocks all as well. With all owned, even weapon 41 shows go.
        PaymentManager.Instance.FinishTransaction("hunt.all", PurchaseState.Restored);
        Assert.Equal(1, PlayerPrefs.GetInt("all"));
        Assert.True(shop.ButtonAllUnlocked.activeSelf);
        Frames(1);
        shop.MinusEnd();
        Assert.True(shop.go.activeSelf);

        // A fresh ADRemove reads both unlocks and shows both bought buttons.
        remove = Wired<ADRemove>(false);
        Frames(1);
        Assert.True(remove.BoughtADButton.activeSelf);
        Assert.True(remove.BoughtAllButton.activeSelf);
        System.Console.SetOut(console);
    }

    [Fact]
    public void CharacterPackagesBrowseSaveAndShowUnlocked()
    {
        PlayerPrefs.SetInt("CharactorABC", 0);
        PlayerPrefs.SetInt("CharactorNumber", 30);
        CharacterController1 package = Wired<CharacterController1>(false);
        package.charactorN = Gos(9);
        Frames(1);
        Assert.True(package.charactorN[0].activeSelf);
        Assert.False(package.packageUnlockedButton.activeSelf);
        // Eight Add1 steps reach the last of nine and hide add. One Minus1 and a save then store
        // character 7 with package kind 5.
        for (int i = 0; i < 8; i++) package.Add1();
        Assert.False(package.add.activeSelf);
        package.Minus1();
        package.SaveCharactorNumber();
        Assert.Equal(5, PlayerPrefs.GetInt("CharactorABC"));
        Assert.Equal(7, PlayerPrefs.GetInt("CharactorNumber"));

        package.BuyWithId(0);
        Frames(1);
        // BuyWithId(0) alone unlocks nothing. Package 5 unlocks only when the up.B purchase
        // finishes as Purchased.
        Assert.Equal(0, PlayerPrefs.GetInt("5all"));
        package.BuyWithId(1);
        PaymentManager.Instance.FinishTransaction("up.B", PurchaseState.Purchased);
        Assert.Equal(1, PlayerPrefs.GetInt("5all"));
        Assert.True(package.packageUnlockedButton.activeSelf);
        Frames(1);

        package = Wired<CharacterController1>(false);
        package.charactorN = Gos(9);
        Frames(1);
        // A new package controller restores the saved character 7 and shows the main canvas.
        Assert.True(package.charactorN[7].activeSelf);
        Assert.True(package.canvasMain.activeSelf);
        Assert.True(package.SingleN.activeSelf);

        CharacterControllerCH ch = Wired<CharacterControllerCH>(false);
        ch.charactorCH = Gos(3);
        Frames(1);
        Assert.True(ch.charactorCH[0].activeSelf);
        ch.Add1();
        ch.Add1();
        Assert.False(ch.add.activeSelf);
        // The CH set has three characters. GetCH sets 6all to 1 with no purchase, and saving
        // stores kind 6.
        ch.GetCH();
        ch.SaveCharactorNumber();
        Assert.Equal(1, PlayerPrefs.GetInt("6all"));
        Assert.Equal(6, PlayerPrefs.GetInt("CharactorABC"));
        Assert.True(ch.packageUnlockedButton.activeSelf);
        ch = Wired<CharacterControllerCH>(false);
        ch.charactorCH = Gos(3);
        Frames(1);
        Assert.True(ch.charactorCH[2].activeSelf);
        Assert.True(ch.packageBackToCanvasButton.activeSelf);

        // A weapon saved after a package's character puts the kind back to the weapons'.
        CharactorController shop = Shop();
        // The shop reopens at the saved number 2, so 18 Add1 steps reach 20.
        for (int i = 2; i < 20; i++) shop.Add1();
        shop.SaveCharactorNumber();
        ch = Wired<CharacterControllerCH>(false);
        ch.charactorCH = Gos(3);
        Frames(1);
        // Saving a weapon moves the kind away from 6, so the CH controller falls back to its first
        // character.
        Assert.True(ch.charactorCH[0].activeSelf);
        Assert.Equal(20, PlayerPrefs.GetInt("CharactorNumber"));
    }
}
