// The start: lays out the town as its scene would and runs its frames, through stubs/.
using System;
using UnityEngine;

public class Example
{
    public float time;
    public GameObject lamp;
    public GrayWindow window;
    public PlaceForBuilding own, other;

    public Example()
    {
        // Scene keeps its objects in static lists, so clearing first stops a town built earlier,
        // as in another test, from being stepped along with this one.
        Scene.Clear();
        Transform sun = new GameObject().AddComponent<SunControll>().transform;
        sun.Rotate(50, 0, 0);
        new GameObject().AddComponent<FlashLightController>().Sun = sun;
        lamp = Child(new GameObject().AddComponent<FlashLight>().gameObject);
        lamp.AddComponent<Light>();
        GameObject canvas = new GameObject();
        window = Child(canvas).AddComponent<GrayWindow>();
        window.gameObject.AddComponent<ChangeDownPanel>();
        // This second child of the canvas puts the window at index 0, so WindowInFront holds only
        // once the window has been moved to index 1.
        Child(canvas);
        own = Plot(true);
        other = Plot(false);
        GameObject prefabs = new GameObject();
        // The holder is inactive, so nothing under it is live in Scene and the prefabs get no
        // Start or Update.
        prefabs.SetActive(false);
        GrawBuild build = own.gameObject.AddComponent<GrawBuild>();
        build.place = own.MainRenderer.gameObject;
        build.stage_time = 5;
        build.stadies_prefabs.Add(Child(prefabs));
        build.stadies_prefabs.Add(Child(prefabs));
        // The second stage has one part more.
        Child(build.stadies_prefabs[1]);
        build.lights_Prefab = Child(prefabs).AddComponent<LightsInWindows>();
        Child(build.lights_Prefab.gameObject);
    }

    public bool WindowInFront => window.transform.parent.GetChild(1) == window.transform;
    /// <summary>
    /// This is null until a LightsInWindows sits on own or below it; the prefab holder is not under
    /// own, so only a copy counts.
    /// </summary>
    public bool? WindowLightsLit => own.GetComponentInChildren<LightsInWindows>()?.gameObject.activeSelf;

    private static GameObject Child(GameObject parent)
    {
        GameObject child = new GameObject();
        child.transform.SetParent(parent.transform);
        return child;
    }

    private PlaceForBuilding Plot(bool players_place)
    {
        PlaceForBuilding plot = new GameObject().AddComponent<PlaceForBuilding>();
        plot.players_place = players_place;
        plot.MainRenderer = Child(plot.gameObject).AddComponent<Renderer>();
        MyButtons buttons = plot.gameObject.AddComponent<MyButtons>();
        buttons.click.AddListener(() => window.StartGraw(plot));
        // The ChangeDownPanel is looked up now, not at click time, so the window needs it before
        // any plot is made, and the constructor's order sees to that.
        buttons.click.AddListener(window.GetComponent<ChangeDownPanel>().ElectThisPanel);
        return plot;
    }

    public static void Click(PlaceForBuilding plot) => plot.GetComponent<MyButtons>().OnPointerDown(null);

    public void Run(float until)
    {
        // The time field persists across calls and counts whole 0.1 s frames; the 0.05 slack
        // absorbs float drift, so Run(1) from 0 steps exactly 10 frames, and a target already
        // passed steps none.
        for (; time < until - 0.05f; time += 0.1f)
        {
            Scene.Step(0.1f);
        }
    }

    public static void Main()
    {
        Example town = new Example();
        for (int t = 0; t <= 180; t += 10)
        {
            town.Run(t);
            Console.WriteLine($"{t} s: lamp lit {town.lamp.activeSelf}, window in front {town.WindowInFront}"
                + (town.WindowLightsLit is bool lit ? $", window lights lit {lit}" : ""));
            // Run(0) stepped nothing, so the town first runs to 2 s to give every behaviour its
            // Start before the clicks.
            if (t == 0)
            {
                town.Run(2);
                Click(town.other);
                Click(town.own);
                town.window.BuildByButton();
            }
        }
    }
}
