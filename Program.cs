// Does the engine's part: builds the scene, then plays it from typed lines.
using System;
using System.Linq;
using UnityEngine;

public static class Program {
    public static void Load() {
        Engine.Reset();
        // Registers the target prefab under "cible" for Resources.Load; its impact clip lasts 0.5
        // s.
        Resources.prefabs["cible"] = new GameObject(new Renderer(), new AudioSource(), new cible { impact = new() { length = 0.5f } });
        GUIText temps = new(), final = new();
        Engine.Scene.Add(new GameObject(new cilbe_generator { tempsRestant = temps }, temps));
        Engine.Scene.Add(new GameObject(new compteur { final = final }, final));
    }

    public static void Main() {
        Load();
        // The empty first line runs one frame without playing, and the loop ends once a script
        // calls Application.Quit or input runs out.
        for (var line = ""; line != null; line = Application.quit ? null : Console.ReadLine()) {
            var a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (line == "escape") Input.key = line;
            else if (a.Length > 0) Engine.Play(float.Parse(a[0]));
            // For "2 3 4", Play(2) runs 120 frames, then the click at (3, 4) lands before the
            // Frame below, which shows its result.
            if (a.Length > 2) Engine.Click(float.Parse(a[1]), float.Parse(a[2]));
            Engine.Frame();
            foreach (var g in Engine.Scene.Where(g => g.active)) {
                if (g.GetComponent<Renderer>() is { enabled: true }) Console.WriteLine($"cible {g.transform.position.x} {g.transform.position.y}");
                if (g.GetComponent<GUIText>() is { enabled: true } t) Console.WriteLine(t.text);
            }
            // Prints one impact per PlayOneShot and zeroes the count, so the next line starts
            // fresh.
            for (; Engine.played > 0; Engine.played--) Console.WriteLine("impact");
            Console.WriteLine();
        }
    }
}
