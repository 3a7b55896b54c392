// Does Unity's part for dstart: the scene, its frames and clicks (see README).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class scene
{
    /// <summary>
    /// Each public non-int field of dstart gets a new GameObject with an Animation: Text fields get
    /// its Text, Transform fields its Transform, and others the object itself.
    /// </summary>
    public static dstart Load()
    {
        var g = new GameObject().AddComponent<dstart>();
        foreach (var f in typeof(dstart).GetFields())
            if (f.FieldType != typeof(int))
            {
                var o = new GameObject();
                o.AddComponent<Animation>();
                f.SetValue(g, f.FieldType == typeof(Text) ? o.AddComponent<Text>() : f.FieldType == typeof(Transform) ? o.GetComponent<Transform>() : o);
            }
        g.tap.active = g.rate.active = true;
        g.player.gameObject.AddComponent<hit>().game = g;
        // Start runs by hand, once the fields and hit are wired.
        g.Start();
        return g;
    }

    public static void Frames(dstart g, int n)
    {
        for (; n > 0; n--)
        {
            g.Update();
            MonoBehaviour.RunCoroutines();
        }
    }

    public static void Main()
    {
        var g = Load();
        // The first pass has an empty word and only prints the state; end of input stops the loop.
        for (var word = ""; word != null; word = Console.ReadLine())
        {
            var press = typeof(dstart).GetMethod(word);
            // A press word names a method and, minus trailing f's, its button: tapf presses tap.
            var button = typeof(dstart).GetField(word.TrimEnd('f'))?.GetValue(g) as GameObject;
            if (int.TryParse(word, out var frames))
                Frames(g, frames);
            else if (press != null && button != null)
            {
                // Presses on hidden buttons are ignored.
                if (button.active)
                    press.Invoke(g, null);
            }
            else if (word != "")
            {
                // Other words, such as coin, hit the player as a collider with that tag.
                var other = new GameObject().AddComponent<Collider>();
                other.tag = word;
                g.player.GetComponent<hit>().OnTriggerEnter(other);
            }
            var shown = typeof(dstart).GetFields().Where(f => f.GetValue(g) is GameObject { active: true }).Select(f => f.Name);
            // Prints score text, coin text and player z, then the names of the visible GameObject
            // fields.
            Console.WriteLine(string.Join(" ", new object[] { g.scorev.text, g.coinv.text, g.player.position.z }.Concat(shown)));
        }
    }
}
