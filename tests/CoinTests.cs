/*
 * Checks the coin economy. A rewarded ad, a shop ad, the daily free coins and the first share all
 * add to the "Coin" pref, and the yellow digit display follows. A second test drives the free-coin
 * countdown from the stored Day, Hour, Min, Month and Year prefs. A third checks how many digit
 * places the coin, score and top displays show. Coin1 builds a display whose ten digit sprites are
 * named by digit, so Scene0.Shown reads the number back as text.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CoinTests : Lay
{
    static UICoin1 Coin1()
    {
        UICoin1 c = Wired<UICoin1>();
        c.yellowNumber = Sprites(10);
        return c;
    }

    [Fact]
    public void AdsFreeCoinAndTheFirstShareAddCoinsThatTheDigitsFollow()
    {
        Sounds();
        PlayerPrefs.SetInt("Coin", 20);
        UICoin1 coin = Coin1();
        Ads ads = Add<Ads>();
        ads.uiCoin = coin;
        ads.coinToCharacter = Go("coinToCharacter", false);
        // Ads, FreeCoin and ShareFirst share one flash object and one flash image, so the flash
        // checks below apply to all three.
        ads.white = ads.whiteShop = Go("white", false);
        ads.whiteIm = ads.whiteImShop = Add<Image>();
        ads.adsToCoinButton = Go("adsToCoinButton");
        ads.adsToCoinGetCoin = Go("adsToCoinGetCoin", false);
        FreeCoin free = Add<FreeCoin>();
        free.uiCoin = coin;
        free.coinToCharacter = ads.coinToCharacter;
        free.white = ads.white;
        free.whiteIm = ads.whiteIm;
        free.freeToCoinButton = Go("freeButton");
        free.freeToCoinGetCoin = Go("freeGot", false);
        ShareFirst share = Add<ShareFirst>();
        share.uICoin = coin;
        share.white = ads.white;
        share.whiteIm = ads.whiteIm;
        Frames(1);
        Assert.Equal("20", Scene0.Shown(coin));

        ads.ShowAd();
        // Starting from 20, the amounts are: ad +50 to 70, shop ad +50 to 120, free coins +70 to
        // 190, and first share +100 to 290.
        Assert.Equal(70, PlayerPrefs.GetInt("Coin"));
        Assert.False(ads.adsToCoinButton.activeSelf);
        Assert.True(ads.adsToCoinGetCoin.activeSelf);
        Assert.False(ads.coinToCharacter.activeSelf);
        Assert.True(ads.white.activeSelf);
        // After 60 frames, which is 1.2 s, the flash is hidden and its alpha is back at 1.
        Frames(60);
        Assert.False(ads.white.activeSelf);
        Assert.Equal(1, ads.whiteIm.color.a);
        ads.ShowAdShop();
        Assert.Equal(120, PlayerPrefs.GetInt("Coin"));

        free.FreeGetCoin();
        Assert.Equal(190, PlayerPrefs.GetInt("Coin"));
        Assert.True(ads.coinToCharacter.activeSelf);
        Assert.True(free.freeToCoinGetCoin.activeSelf);
        // Claiming free coins stamps today's day number into "Day".
        Assert.Equal(DateTime.Now.Day, PlayerPrefs.GetInt("Day"));

        share.FirstShare();
        // The repeated FirstShare call adds nothing, so the total stays 290 and the flag stays 1.
        // The coin sound plays once per award, four times in all.
        share.FirstShare();
        Assert.Equal(290, PlayerPrefs.GetInt("Coin"));
        Assert.Equal("290", Scene0.Shown(coin));
        Assert.Equal(1, PlayerPrefs.GetInt("FirstShare"));
        Assert.Equal(4, UISound.uiCoinsS.playCount);

        // A new ShareFirst hides itself on its first frame once FirstShare is set.
        ShareFirst later = Add<ShareFirst>();
        Frames(1);
        Assert.False(later.gameObject.activeSelf);
    }

    [Fact]
    public void TheFreeCoinCountdownShowsOnTheSameDayOnly()
    {
        UIFreeToCoin timer = Add<UIFreeToCoin>();
        timer.freeToCoinButton = Go("button");
        timer.freeToPrizeTime = Go("time", false);
        timer.whiteNumber = Sprites(10);
        timer.hour = Add<Image>();
        timer.min00 = Add<Image>();
        timer.min0 = Add<Image>();
        // A Day that differs from today's day number leaves the claim button shown.
        PlayerPrefs.SetInt("Day", DateTime.Now.AddDays(1).Day);
        Frames(1);
        Assert.True(timer.freeToCoinButton.activeSelf);
        Assert.True(timer.gameObject.activeSelf);

        // Each try clones the timer and stamps the claim one hour ago at the current minute. A
        // clone that stays active must hide the button and show the digits 5, 0, 0. Eight clones
        // are tried before the test fails.
        for (int i = 0; i < 8; i++)
        {
            timer = UnityEngine.Object.Instantiate(timer.gameObject).GetComponent<UIFreeToCoin>();
            timer.gameObject.SetActive(true);
            DateTime now = DateTime.Now;
            PlayerPrefs.SetInt("Day", now.Day);
            PlayerPrefs.SetInt("Hour", now.Hour - 1);
            PlayerPrefs.SetInt("Min", now.Minute);
            PlayerPrefs.SetInt("Month", now.Month);
            PlayerPrefs.SetInt("Year", now.Year);
            Frames(1);
            if (timer.gameObject.activeSelf)
            {
                Assert.False(timer.freeToCoinButton.activeSelf);
                Assert.True(timer.freeToPrizeTime.activeSelf);
                Assert.Equal("500", timer.hour.sprite.name + timer.min00.sprite.name + timer.min0.sprite.name);
                return;
            }
        }
        Assert.Fail("the countdown never showed");
    }

    [Fact]
    public void TheScoreAndCoinDisplaysShowOneToFourPlaces()
    {
        UICoin1 coin = Coin1();
        Frames(1);
        Assert.Equal("0", Scene0.Shown(coin));
        // The adds accumulate to 7, 47, 347 and 1347. Adding 10000 more leaves the shown text at
        // 1347.
        foreach ((int add, string shown) in new[] { (7, "7"), (40, "47"), (300, "347"), (1000, "1347"), (10000, "1347") })
        {
            coin.CoinAdd(add);
            Assert.Equal(shown, Scene0.Shown(coin));
        }

        // Scene0.Lay builds the full scene. Score checks fall at 9 and 10, 99 and 100, and 1000,
        // where the digit count changes.
        Scene0 s = Scene0.Lay();
        Frames(1);
        for (int i = 1; i <= 1000; i++)
        {
            s.score.ScoreAdd();
            if (i == 9 || i == 10 || i == 99 || i == 100 || i == 1000) Assert.Equal(i.ToString(), Scene0.Shown(s.score));
        }
        // The top pref follows the score up to 1000. Toggling the top display makes it show 1000
        // with exactly one of its four place objects active.
        Assert.Equal(1000, PlayerPrefs.GetInt("Top"));
        s.top.gameObject.SetActive(false);
        s.top.gameObject.SetActive(true);
        Assert.Equal("1000", Scene0.Shown(s.top));
        Assert.Single(new[] { s.top.s0, s.top.s00, s.top.s000, s.top.s0000 }, g => g.activeSelf);
        // The scene starts with 150 coins on a first launch, so adding 1084 gives 1234 and turns
        // on the thousands place.
        s.coin.CoinAdd(1234 - 150);
        Assert.Equal("1234", s.coin.c1000Im.sprite.name + s.coin.c100Im.sprite.name + s.coin.c10Im.sprite.name + s.coin.c1Im.sprite.name);
        Assert.True(s.coin.c1000.activeSelf);
    }
}
