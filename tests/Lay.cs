using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts each test from an empty scene and empty prefs; lays out objects as a scene would, with the
// example's helpers.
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
        CameraHunt.toWeapon = false;
    }

    protected static T Add<T>(string name = null, Transform parent = null) where T : Component => Scene0.Add<T>(name ?? typeof(T).Name, parent);

    protected static GameObject Go(string name = "go", bool active = true) => Scene0.Go(name, null, active);

    protected static GameObject[] Gos(int n, bool active = false) => Enumerable.Range(0, n).Select(i => Go("go" + i, active)).ToArray();

    protected static Sprite[] Sprites(int n) => Enumerable.Range(0, n).Select(i => new Sprite(i.ToString())).ToArray();

    protected static void Frames(int n, float seconds = 0.02f)
    {
        for (int i = 0; i < n; i++) Engine.Step(seconds);
    }

    // As the inspector would: each public GameObject, Transform and Image field of a new T gets an
    // object of its own, named after the field.
    protected static T Wired<T>(bool active = true) where T : Component
    {
        T c = Add<T>();
        foreach (var f in typeof(T).GetFields().Where(f => f.DeclaringType == typeof(T)))
        {
            if (f.FieldType == typeof(GameObject)) f.SetValue(c, Go(f.Name, active));
            if (f.FieldType == typeof(Transform)) f.SetValue(c, Go(f.Name).transform);
            if (f.FieldType == typeof(UnityEngine.UI.Image)) f.SetValue(c, Add<UnityEngine.UI.Image>(f.Name));
        }
        return c;
    }

    protected static UISound Sounds() => Scene0.Sounds();
}
