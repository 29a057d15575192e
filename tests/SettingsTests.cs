/*
 * Exercises the language picker, the music controller and the sound-effect mute, through scene
 * zero's layout or a few hand-wired components. SetLanguage rewrites the shared labels and stores
 * the index under the Language preference. A UILanguage button's presses are checked by the y
 * position each one leaves it at. The music and sound mutes are toggled by pressing the same
 * button twice, and each press stores 1 or 0 in PlayerPrefs. The sound mute is also kept in the
 * static UIMute1.soundMute flag, which gates the static UISound play calls.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SettingsTests : Lay
{
    [Fact]
    public void ChoosingALanguageChangesTheLabelsAndSavesIt()
    {
        Scene0 s = Scene0.Lay();
        Frames(1);
        Assert.Equal("$0.99", s.languages.ad099.text);
        Assert.Equal("$2.99", s.languages.allWeapon299.text);
        UILanguage chinese = s.firstTime.uILanguage[4];
        // Up raises the button to y 39, shows its mask and plays the press sound once. UpCancel
        // returns it to 47, and Down lowers it to 31.
        chinese.Up();
        Assert.Equal(39, chinese.transform.localPosition.y);
        Assert.True(chinese.mask.activeSelf);
        Assert.Equal(1, s.sounds.upSound.playCount);
        // Index 4 gives Chinese labels in normal weight. Index 2, further down, gives French ones
        // in bold, including a two-line restore label.
        s.languages.SetLanguage(4);
        Assert.Equal(new[] { "解锁全武器", "免费复活", "复活?", "语言", "恢复购买", "静音" },
            new[] { s.languages.unlockAllT, s.languages.freeToContinueT, s.languages.adContinueT, s.languages.language, s.languages.restorePurchases, s.languages.mute }.Select(t => t.text));
        Assert.Equal(FontStyle.Normal, s.languages.unlockAllT.fontStyle);
        Assert.Equal(4, PlayerPrefs.GetInt("Language"));
        chinese.UpCancel();
        Assert.Equal(47, chinese.transform.localPosition.y);
        Assert.False(chinese.mask.activeSelf);
        chinese.Down();
        Assert.Equal(31, chinese.transform.localPosition.y);

        s.languages.SetLanguage(2);
        Assert.Equal("Restaurer\nLes Achats", s.languages.restorePurchases.text);
        Assert.Equal(FontStyle.Bold, s.languages.mute.fontStyle);
        Assert.Equal(FontStyle.Bold, s.languages.adContinueT.fontStyle);
    }

    [Fact]
    public void ALanguageOutsideTheTwelveIsSavedButLeavesTheLabels()
    {
        Scene0 s = Scene0.Lay();
        Frames(1);
        // Index 12 falls outside the twelve handled languages. It is still saved, but the language
        // label keeps its English text.
        s.languages.SetLanguage(12);
        Assert.Equal(12, PlayerPrefs.GetInt("Language"));
        Assert.Equal("Language", s.languages.language.text);
    }

    [Fact]
    public void MusicPlaysOneTrackFadingInAndMutesAndFadesOut()
    {
        Scene0 s = Scene0.Lay();
        Frames(1);
        // Single fails unless exactly one music track is active.
        AudioSource track = s.musicController.au.Single(a => a.gameObject.activeSelf);
        Frames(100);
        // After 100 frames the fade-in has brought the volume to about 0.7.
        Assert.InRange(track.volume, 0.7f, 0.72f);
        s.music.Up();
        Assert.True(track.mute);
        Assert.Equal(1, PlayerPrefs.GetInt("MusicMute"));
        Assert.True(s.music.mask.activeSelf);
        s.music.Up();
        Assert.False(track.mute);
        Assert.Equal(0, PlayerPrefs.GetInt("MusicMute"));
        Assert.Equal(47, s.music.transform.localPosition.y);
        // Setting toMin starts the fade-out: the volume is about 0.3 after 10 frames and 0 after
        // 20 more.
        MusicController.toMin = true;
        Frames(10);
        Assert.InRange(track.volume, 0.29f, 0.31f);
        Frames(20);
        Assert.Equal(0, track.volume);
    }

    [Fact]
    public void SoundEffectsPlayUnlessMuted()
    {
        UISound sounds = Sounds();
        UIMute1 mute = Add<UIMute1>();
        mute.mask = Go("mask", false);
        mute.mute = Go("on");
        // The mute starts with the on object shown and the off object hidden.
        mute.mute1 = Go("off", false);
        Frames(1);
        UISound.Shot();
        UISound.Door();
        // Door is played too, but only the shot count is checked.
        Assert.Equal(1, sounds.shot.playCount);
        mute.Up();
        Assert.True(UIMute1.soundMute);
        Assert.Equal(1, PlayerPrefs.GetInt("SoundMute"));
        Assert.True(mute.mute1.activeSelf);
        UISound.Shot();
        UISound.Bomb();
        // While muted, neither Shot nor Bomb plays, so their counts stay at 1 and 0.
        Assert.Equal(1, sounds.shot.playCount);
        Assert.Equal(0, sounds.bomb.playCount);
        mute.Up();
        Assert.False(UIMute1.soundMute);
        Assert.Equal(0, PlayerPrefs.GetInt("SoundMute"));
        // After the two presses the press sound has played once.
        Assert.Equal(1, sounds.upSound.playCount);
        UISound.Bomb();
        Assert.Equal(1, sounds.bomb.playCount);
    }
}
