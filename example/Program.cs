// The start. Unity is the host that loads the game's scripts; this does the host's part and no more:
// it lays out scene 0 with the game's own classes, wired as their fields ask, then plays one hunting
// round through the stand-in engine's frame loop with a player's taps, printing what the player sees.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Scene0
{
    public FirstTime firstTime;
    public LanguageController languages;
    public UIMute music;
    public UIMute1 sound;
    public UISound sounds;
    public MusicController musicController;
    public UICoin coin;
    public UICoin1 coin1;
    public UITop top;
    public UIScore score;
    public UIController ui;
    public ClickToShot clickToShot;
    public CameraMove cameraMove;
    public DoorOpen[] doors;
    public WeaponContain weapon;
    public HallCreator hallCreator;
    public HallEnd hallEnd;
    public ContinueWithCoin continueWithCoin;
    public Ads ads;
    public GameObject continuePanel;

    public static T Add<T>(string name, Transform parent = null) where T : Component
    {
        return Go(name, parent).AddComponent<T>();
    }

    public static GameObject Go(string name, Transform parent = null, bool active = true)
    {
        GameObject go = new GameObject(name, typeof(RectTransform));
        if (parent != null)
        {
            go.transform.SetParent(parent);
            go.transform.localPosition = Vector3.zero;
        }
        go.SetActive(active);
        return go;
    }

    // As the inspector would: fields named prefix0..prefix9 get the digit sprites "0".."9".
    public static void Digits(MonoBehaviour target, string prefix)
    {
        for (int i = 0; i < 10; i++)
            target.GetType().GetField(prefix + i).SetValue(target, new Sprite(i.ToString()));
    }

    // UIScore and UITop: groups s0..s0000, each holding the Image fields of its number of places.
    static void Places(MonoBehaviour target)
    {
        foreach (FieldInfo f in target.GetType().GetFields().Where(f => f.FieldType == typeof(Image)))
        {
            GameObject group = (GameObject)target.GetType().GetField("s" + new string('0', f.Name.Length - 3)).GetValue(target);
            if (group == null)
            {
                group = Go("s" + new string('0', f.Name.Length - 3), target.transform, f.Name.Length == 4);
                target.GetType().GetField(group.name).SetValue(target, group);
            }
            f.SetValue(target, Add<Image>(f.Name, group.transform));
        }
        Digits(target, "w");
    }

    // The number that UIScore or UITop shows, read off its digit sprites.
    public static string Shown(MonoBehaviour digits)
    {
        for (int n = 4; n > 0; n--)
        {
            if (!((GameObject)digits.GetType().GetField("s" + new string('0', n)).GetValue(digits)).activeSelf) continue;
            return string.Concat(digits.GetType().GetFields().Where(f => f.FieldType == typeof(Image) && f.Name.Length == n + 3)
                .OrderByDescending(f => f.Name).Select(f => ((Image)f.GetValue(digits)).sprite?.name ?? "0"));
        }
        return "";
    }

    // The coins that UICoin1 shows, read off its digit sprites.
    public static string Shown(UICoin1 c)
    {
        return string.Concat(new[] { (c.c1000, c.c1000Im), (c.c100, c.c100Im), (c.c10, c.c10Im), (c.c1, c.c1Im) }
            .Where(p => p.Item1.activeSelf).Select(p => p.Item2.sprite.name));
    }

    static GameObject Hall(string name, bool firstMonsterShown)
    {
        GameObject hall = Go(name);
        Dead next = null;
        for (int i = 1; i >= 0; i--)
        {
            Points points = Add<Points>("Points" + i, hall.transform);
            points.transform.localPosition = new Vector3(0, 0, 15 + 15 * i);
            MonsterSkin monster = Add<MonsterSkin>("Monster", points.transform);
            for (int k = 0; k < 3; k++) monster.skins[k] = Go("Skin" + k, monster.transform, false);
            Dead dead = Add<Dead>("Body", monster.transform);
            dead.tag = "m" + (i + 1);
            dead.gameObject.AddComponent<BoxCollider>().size = new Vector3(2, 2, 1.5f);
            dead.bomb = Go("Bomb", points.transform, false);
            dead.nextMonster = next == null ? null : next.transform.parent.gameObject;
            monster.gameObject.SetActive(i == 0 && firstMonsterShown);
            next = dead;
        }
        Engine.Prefab(hall);
        return hall;
    }

    // UISound with an AudioSource for each of its sounds.
    public static UISound Sounds()
    {
        UISound sounds = Add<UISound>("Sound");
        foreach (FieldInfo f in typeof(UISound).GetFields().Where(f => !f.IsStatic && f.DeclaringType == typeof(UISound)))
            f.SetValue(sounds, Add<AudioSource>(f.Name, sounds.transform));
        return sounds;
    }

    public static Scene0 Lay()
    {
        Scene0 s = new Scene0();
        s.sounds = Sounds();
        s.musicController = Add<MusicController>("Music");
        s.musicController.au = new[] { 0, 1 }.Select(i => Go("Track" + i, s.musicController.transform, false).AddComponent<AudioSource>()).ToArray();
        s.musicController.au[0].volume = s.musicController.au[1].volume = 0;

        s.languages = Add<LanguageController>("Languages");
        foreach (FieldInfo f in typeof(LanguageController).GetFields().Where(f => f.DeclaringType == typeof(LanguageController)))
            f.SetValue(s.languages, Add<Text>(f.Name, s.languages.transform));
        s.music = Add<UIMute>("MusicMute");
        s.music.mask = Go("Mask", s.music.transform, false);
        s.music.mute = Go("Mute", s.music.transform);
        s.sound = Add<UIMute1>("SoundMute");
        s.sound.mask = Go("Mask", s.sound.transform, false);
        s.sound.mute = Go("Mute", s.sound.transform);
        s.sound.mute1 = Go("Mute1", s.sound.transform, false);
        s.firstTime = Add<FirstTime>("FirstTime");
        s.firstTime.uILanguage = Enumerable.Range(0, 12).Select(i => Add<UILanguage>("Language" + i, s.languages.transform)).ToArray();
        foreach (UILanguage l in s.firstTime.uILanguage) l.mask = Go("Mask", l.transform, false);
        s.firstTime.uIMute = s.music;
        s.firstTime.uIMute1 = s.sound;
        s.firstTime.languageController = s.languages;

        // Two displays on the same digits: UICoin shows the total at Start, UICoin1 each time it is shown.
        s.coin = Add<UICoin>("Coin");
        s.coin1 = s.coin.gameObject.AddComponent<UICoin1>();
        foreach (string place in new[] { "c1", "c10", "c100", "c1000" })
        {
            Image im = Add<Image>(place, s.coin.transform);
            foreach (MonoBehaviour display in new MonoBehaviour[] { s.coin, s.coin1 })
            {
                display.GetType().GetField(place).SetValue(display, im.gameObject);
                display.GetType().GetField(place + "Im").SetValue(display, im);
            }
        }
        Digits(s.coin, "y");
        s.coin1.yellowNumber = new[] { s.coin.y0, s.coin.y1, s.coin.y2, s.coin.y3, s.coin.y4, s.coin.y5, s.coin.y6, s.coin.y7, s.coin.y8, s.coin.y9 };
        s.top = Add<UITop>("Top");
        Places(s.top);
        s.score = Add<UIScore>("Score");
        Places(s.score);
        s.ads = Add<Ads>("Ads");

        s.ui = Add<UIController>("UI");
        s.ui.coin = s.coin.gameObject;
        s.ui.top = s.top.gameObject;
        s.ui.canvas1 = Go("Results", null, false);
        s.ui.ui4T = Go("ResultPanel", s.ui.canvas1.transform).transform;
        s.ui.adsToCoin = Go("AdsToCoin", s.ui.canvas1.transform, false);
        s.ui.freeToCoin = Go("FreeToCoin", s.ui.canvas1.transform, false);
        s.ui.coinToCharacter = Go("CoinToCharacter", s.ui.canvas1.transform, false);
        s.ui.gameCenter = Add<GameCenter>("GameCenter");
        s.ads.uiCoin = s.coin1;
        s.ads.coinToCharacter = s.ui.coinToCharacter;
        s.ads.adsToCoinButton = Go("Button", s.ui.adsToCoin.transform);
        s.ads.adsToCoinGetCoin = Go("GotCoin", s.ui.adsToCoin.transform, false);
        s.ads.white = Go("White", null, false);
        s.ads.whiteIm = s.ads.white.AddComponent<Image>();

        GameObject camera = Go("Main Camera");
        camera.transform.position = new Vector3(0, 10, -12);
        s.cameraMove = camera.AddComponent<CameraMove>();
        foreach (string point in new[] { "HallEnd", "Prize", "ReStart", "Door", "Shop", "Start" })
            typeof(CameraMove).GetField("CameraPoint" + point).SetValue(s.cameraMove, Go("CameraPoint" + point).transform);
        s.cameraMove.CameraPointDoor.position = new Vector3(0, 1, -6);
        s.doors = new[] { true, false }.Select(left => Add<DoorOpen>(left ? "DoorLeft" : "DoorRight")).ToArray();
        s.doors[0].isLeft = true;

        s.score.car = s.cameraMove.transform;
        s.weapon = Add<WeaponContain>("Weapon");
        s.weapon.tag = "Weapon";
        s.weapon.gameObject.AddComponent<BoxCollider>();
        Add<Weapon>("Model", s.weapon.transform);
        s.weapon.uIScore = s.score;
        CameraHunt hunt = camera.AddComponent<CameraHunt>();
        hunt.target = s.weapon.transform;

        s.hallCreator = Add<HallCreator>("Halls");
        s.hallCreator.hall0 = Hall("Hall0", true);
        s.hallCreator.hall = Hall("Hall", false);
        s.weapon.hallCreator = s.hallCreator;
        s.hallEnd = Add<HallEnd>("HallEnd");
        s.hallEnd.tag = "HallEnd";
        s.hallEnd.transform.position = new Vector3(0, 0, 45);
        s.hallEnd.gameObject.AddComponent<BoxCollider>().size = new Vector3(20, 20, 2);
        MonsterMiss miss = s.hallEnd.gameObject.AddComponent<MonsterMiss>();
        for (int k = 0; k < 3; k++) miss.monsters[k] = Go("Laugh" + k, s.hallEnd.transform, false);
        s.hallCreator.hallEnd = s.hallEnd.transform;

        s.continuePanel = Go("Continue", null, false);
        CanvasContinue canvasContinue = s.continuePanel.AddComponent<CanvasContinue>();
        canvasContinue.adContinue = Go("AdContinue", s.continuePanel.transform, false);
        canvasContinue.noADContinue = Go("NoAdContinue", s.continuePanel.transform, false);
        s.continueWithCoin = Add<ContinueWithCoin>("ContinueWithCoin", s.continuePanel.transform);
        s.continueWithCoin.weapon = s.weapon.transform;
        s.continueWithCoin.weaponContain = s.weapon;
        s.continueWithCoin.UIContinue = s.continuePanel;
        s.continueWithCoin.UICoin = s.coin.gameObject;
        s.ads.continueWithCoin = s.continueWithCoin;
        s.hallEnd.UIdead = s.continuePanel;
        s.hallEnd.cameraMove = s.cameraMove;
        s.hallEnd.uIController = s.ui;
        s.hallEnd.weapon = s.weapon.gameObject;
        s.hallEnd.uiCoin = s.coin.gameObject;

        s.clickToShot = Add<ClickToShot>("ClickToShot");
        s.clickToShot.weaponC = s.weapon;
        s.clickToShot.cameraMove = s.cameraMove;
        s.clickToShot.leftDown = Go("LeftDown").transform;
        s.clickToShot.leftDown.position = new Vector3(0, 300);
        s.clickToShot.UILeftDown = s.clickToShot.leftDown.gameObject;
        s.clickToShot.Camera = camera.transform;
        s.clickToShot.UICoin = s.coin.gameObject;
        s.clickToShot.UITop = s.top.gameObject;
        return s;
    }

    // A tap on the screen, above leftDown, held for one frame.
    public static void Tap()
    {
        Input.Press(new Vector3(540, 960));
        Engine.Step(0.02f);
        Input.Release();
    }
}

public static class Program
{
    static Scene0 s;
    static string seen = "";

    static int Main()
    {
        Application.systemLanguage = SystemLanguage.French;
        s = Scene0.Lay();
        Run(0.5f);
        Console.WriteLine("First launch, language " + PlayerPrefs.GetInt("Language") + ": \"" + s.languages.language.text + "\"");

        Console.WriteLine("Tap: to the door");
        Scene0.Tap();
        if (!Run(5, () => ClickToShot.canShoot)) return 1;
        for (int shot = 1; shot <= 4; shot++)
        {
            if (shot == 4)
            {
                // The next monster's walk takes it out of the weapon's line, so the player misses.
                Transform monster = s.hallCreator.halls.Where(h => h).Select(h => h.transform.Find("Points1/Monster"))
                    .First(m => m.gameObject.activeInHierarchy && m.position.z > s.weapon.transform.position.z);
                monster.position += new Vector3(4, 0);
            }
            Console.WriteLine("Tap: shoot");
            Scene0.Tap();
            if (!Run(3, () => !s.weapon.isShotting || s.continuePanel.activeSelf)) return 1;
        }
        if (!Run(3, () => s.continuePanel.activeSelf)) return 1;
        Console.WriteLine("Continue with 50 coins");
        s.continueWithCoin.ContinueWithCoin50();
        Run(0.1f);
        Console.WriteLine("Tap: shoot");
        Scene0.Tap();
        if (!Run(5, () => s.ui.canvas1.activeSelf)) return 1;
        Run(0.5f);
        return 0;
    }

    // Plays frames until done() or the time is out, printing what changes on screen.
    static bool Run(float seconds, Func<bool> done = null)
    {
        for (float t = 0; t < seconds; t += 0.02f)
        {
            Engine.Step(0.02f);
            Watch();
            if (done != null && done()) return true;
        }
        if (done != null) Console.WriteLine("The round stopped: nothing happened in " + seconds + " s");
        return done == null;
    }

    static void Watch()
    {
        string now = "score " + Scene0.Shown(s.score) + ", best " + PlayerPrefs.GetInt("Top") + ", coins " + PlayerPrefs.GetInt("Coin")
            + (s.coin.gameObject.activeSelf ? ", coins shown " + Scene0.Shown(s.coin1) : "")
            + ", halls at z " + string.Join("/", s.hallCreator.halls.Where(h => h).Select(h => h.transform.position.z))
            + (s.continuePanel.activeSelf ? ", continue panel" : "") + (s.ui.canvas1.activeSelf ? ", results" : "")
            + (s.ui.adsToCoin.activeSelf ? ", ad offer" : "") + (s.ui.coinToCharacter.activeSelf ? ", coin-to-character offer" : "")
            + (s.top.gameObject.activeSelf ? ", best shown " + Scene0.Shown(s.top) : "")
            + string.Concat(Social.reported.Select(r => ", reported best " + r.score + " to " + r.board));
        if (now != seen) Console.WriteLine(now);
        seen = now;
    }
}
