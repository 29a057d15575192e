using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Lays out objects as a scene would, and starts each test from an empty scene and empty prefs.
public abstract class Lay
{
    protected Lay()
    {
        SceneManager.LoadScene(0);
        Engine.Step(0);
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Screen.width = 1080;
        Screen.height = 1920;
        UIMute1.soundMute = false;
    }

    protected static T Add<T>(string name = null, Transform parent = null) where T : Component
    {
        GameObject go = new GameObject(name ?? typeof(T).Name, typeof(RectTransform), typeof(T));
        if (parent != null) go.transform.SetParent(parent);
        return go.GetComponent<T>();
    }

    protected static GameObject Go(string name = "go", bool active = true)
    {
        GameObject go = new GameObject(name, typeof(RectTransform));
        go.SetActive(active);
        return go;
    }

    protected static Image[] Images(int n)
    {
        Image[] a = new Image[n];
        for (int i = 0; i < n; i++) a[i] = Add<Image>("image" + i);
        return a;
    }

    protected static Sprite[] Sprites(int n)
    {
        Sprite[] a = new Sprite[n];
        for (int i = 0; i < n; i++) a[i] = new Sprite(i.ToString());
        return a;
    }

    protected static GameObject[] Gos(int n, bool active = false)
    {
        GameObject[] a = new GameObject[n];
        for (int i = 0; i < n; i++) a[i] = Go("go" + i, active);
        return a;
    }

    protected static void Frames(int n, float seconds = 0.02f)
    {
        for (int i = 0; i < n; i++) Engine.Step(seconds);
    }

    protected static UISound Sounds()
    {
        UISound s = Add<UISound>();
        s.upSound = Add<AudioSource>("up");
        s.uiCoins = Add<AudioSource>("coins");
        s.bomb = Add<AudioSource>("bomb");
        s.prizeLockOn = Add<AudioSource>("lock");
        s.prizeOpen = Add<AudioSource>("open");
        s.door = Add<AudioSource>("door");
        s.shot = Add<AudioSource>("shot");
        s.weaponPrize = Add<AudioSource>("weaponPrize");
        return s;
    }
}
