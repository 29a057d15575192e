using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LaunchTests : Lay
{
    FirstTime firstTime;
    LanguageController languages;
    UIMute music;
    UIMute1 sound;

    void Scene()
    {
        Sounds();
        languages = Add<LanguageController>();
        Text[] t = new Text[8];
        for (int i = 0; i < 8; i++) t[i] = Add<Text>("text" + i);
        languages.unlockAllT = t[0]; languages.freeToContinueT = t[1]; languages.adContinueT = t[2]; languages.language = t[3];
        languages.restorePurchases = t[4]; languages.mute = t[5]; languages.ad099 = t[6]; languages.allWeapon299 = t[7];
        firstTime = Add<FirstTime>();
        firstTime.uILanguage = new UILanguage[12];
        for (int i = 0; i < 12; i++)
        {
            firstTime.uILanguage[i] = Add<UILanguage>("language" + i);
            firstTime.uILanguage[i].mask = Go("mask", false);
        }
        music = Add<UIMute>();
        music.mask = Go("musicMask", false);
        sound = Add<UIMute1>();
        sound.mask = Go("soundMask", false);
        sound.mute = Go("soundOn");
        sound.mute1 = Go("soundOff", false);
        firstTime.uIMute = music;
        firstTime.uIMute1 = sound;
        firstTime.languageController = languages;
        Frames(1);
    }

    [Fact]
    public void FirstLaunchTakesTheSystemLanguageAndLaterLaunchesRestoreTheSettings()
    {
        Application.systemLanguage = SystemLanguage.German;
        Scene();
        Assert.Equal(3, PlayerPrefs.GetInt("Language"));
        Assert.Equal(150, PlayerPrefs.GetInt("Coin"));
        Assert.Equal(1, PlayerPrefs.GetInt("FirstTime"));
        Assert.Equal("Sprache", languages.language.text);
        Assert.True(firstTime.uILanguage[3].mask.activeSelf);

        PlayerPrefs.SetInt("Language", 1);
        PlayerPrefs.SetInt("MusicMute", 1);
        PlayerPrefs.SetInt("SoundMute", 1);
        PlayerPrefs.SetInt("Coin", 20);
        Application.systemLanguage = SystemLanguage.French;
        UnityEngine.SceneManagement.SceneManager.LoadScene(0);
        Engine.Step(0);
        Scene();
        Assert.Equal("言語", languages.language.text);
        Assert.Equal(20, PlayerPrefs.GetInt("Coin"));
        Assert.True(music.mask.activeSelf);
        Assert.True(sound.mute1.activeSelf);
        Assert.True(UIMute1.soundMute);
    }
}
