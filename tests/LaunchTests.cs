/*
 * Checks first-launch defaults and later restores through Scene0.Lay. On a first launch the
 * language index comes from the system language, coins start at 150 and FirstTime is set to 1.
 * Once FirstTime exists, the stored language, coin and mute prefs win over the system language. A
 * system language with no mapping falls back to index 0 and its text "Language".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LaunchTests : Lay
{
    [Fact]
    public void FirstLaunchTakesTheSystemLanguageAndLaterLaunchesRestoreTheSettings()
    {
        Application.systemLanguage = SystemLanguage.German;
        Scene0 s = Scene0.Lay();
        Frames(1);
        Assert.Equal(3, PlayerPrefs.GetInt("Language"));
        Assert.Equal(150, PlayerPrefs.GetInt("Coin"));
        Assert.Equal(1, PlayerPrefs.GetInt("FirstTime"));
        Assert.Equal("Sprache", s.languages.language.text);
        Assert.True(s.firstTime.uILanguage[3].mask.activeSelf);
        Assert.Equal("150", s.coin.c100Im.sprite.name + s.coin.c10Im.sprite.name + s.coin.c1Im.sprite.name);

        PlayerPrefs.SetInt("Language", 1);
        PlayerPrefs.SetInt("MusicMute", 1);
        PlayerPrefs.SetInt("SoundMute", 1);
        PlayerPrefs.SetInt("Coin", 20);
        // French is set so the reload shows the stored index 1 overriding it.
        Application.systemLanguage = SystemLanguage.French;
        SceneManager.LoadScene(0);
        Frames(1);
        s = Scene0.Lay();
        Frames(1);
        Assert.Equal("言語", s.languages.language.text);
        Assert.Equal(20, PlayerPrefs.GetInt("Coin"));
        // Both mute prefs are restored: the music mask shows, one of the two music sources is
        // muted, and the static sound flag is set.
        Assert.True(s.music.mask.activeSelf);
        Assert.True(s.musicController.au[0].mute || s.musicController.au[1].mute);
        Assert.True(s.sound.mute1.activeSelf);
        Assert.True(UIMute1.soundMute);
    }

    [Fact]
    public void AnUnmappedSystemLanguageFallsBackToEnglish()
    {
        Application.systemLanguage = SystemLanguage.Dutch;
        Scene0 s = Scene0.Lay();
        Frames(1);
        Assert.Equal(0, PlayerPrefs.GetInt("Language"));
        Assert.Equal("Language", s.languages.language.text);
    }
}
