/*
 * Turns text commands into engine actions and prints what the player would see. Boot must come
 * first: it resets Engine, points its output at the given writer or the console, hands it the
 * builder and names from Scenes, loads scene 0 and runs one frame. Run then splits each line into
 * a command word and its argument, dispatches it, and flushes output after every line, known or
 * not. Clicks, slider changes and touches are looked up at once, but their action is passed to
 * Engine.Frame. Lookups take the first matching object in Engine.Objects order, and numbers are
 * read and written in invariant culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;

/// <summary>
/// The host's commands: each one is what a player does or looks at. A click, a slider change, a
/// press or a trigger happens inside one frame of 1/60 s, as the engine's events do.
/// </summary>
public static class Host
{
    public static void Boot(TextWriter output = null)
    {
        Engine.Reset();
        Engine.Output = output ?? Console.Out;
        Engine.BuildScene = Scenes.Build;
        Engine.SceneNames = Scenes.Names;
        Engine.LoadScene(0);
        Engine.Frame();
        Engine.Flush();
    }

    public static void Run(string line)
    {
        // Only the first space splits: "set musicSlider 0.5" gives the command "set" and the
        // argument "musicSlider 0.5". A blank line gives an empty command, which does nothing.
        string[] words = line.Trim().Split(' ', 2);
        string argument = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            // The argument is a number of seconds in invariant format, such as "wait 1.5"; text
            // that is not a number makes float.Parse throw.
            case "wait": Engine.Run(Number(argument)); break;
            // Only press runs a frame straight after its engine call; hold and release run none
            // themselves.
            case "press": Engine.Press(argument); Engine.Frame(); break;
            case "hold": Engine.Hold(argument); break;
            case "release": Engine.Release(argument); break;
            case "click": Click(argument); break;
            case "set": Set(argument); break;
            case "enter": Touch(argument, Engine.Enter); break;
            case "exit": Touch(argument, Engine.Exit); break;
            // The scene index is cast from a float, so "load 2.9" loads scene 2.
            case "load": Engine.LoadScene((int)Number(argument)); break;
            case "show": Show(argument); break;
            case "prefs": foreach (string pref in Engine.Prefs()) Engine.Print(pref); break;
            case "": break;
            default: Engine.Print("unknown command: " + line); break;
        }
        Engine.Flush();
    }

    /// <summary>
    /// Invariant culture keeps "0.5" meaning one half on any machine locale, both when commands are
    /// read and when values are printed.
    /// </summary>
    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    static string Number(float value) => value.ToString(CultureInfo.InvariantCulture);

    /// <summary>The rotation as Euler degrees from 0 to 360, in Unity's order: z, then x, then y.</summary>
    static Vector3 Euler(Quaternion q)
    {
        // Pitch comes from asin, and the clamp keeps rounding error from pushing its argument past
        // ±1, where asin gives NaN. For the identity quaternion (0,0,0,1) every term is asin(0) or
        // atan2(0,1), so the result is (0,0,0).
        double x = Math.Asin(Math.Clamp(2 * (q.w * q.x - q.y * q.z), -1, 1));
        double y = Math.Atan2(2 * (q.x * q.z + q.w * q.y), 1 - 2 * (q.x * q.x + q.y * q.y));
        double z = Math.Atan2(2 * (q.x * q.y + q.w * q.z), 1 - 2 * (q.x * q.x + q.z * q.z));
        return new Vector3(Degrees(x), Degrees(y), Degrees(z));
    }

    /// <summary>
    /// Rounds to hundredths, then shifts into 0–360. −90° becomes (−90+360)%360 = 270, and 90°
    /// stays 90. −0.004° rounds to 0 and comes out as 0 rather than 360.
    /// </summary>
    static float Degrees(double radians) => (float)((Math.Round(radians * 180 / Math.PI, 2) + 360) % 360);

    static void Click(string target)
    {
        // The target is "TypeName.MethodName", and the type name is matched without its namespace.
        string[] parts = target.Split('.');
        // Components on inactive objects are skipped. If several objects carry the type, the first
        // one in object order wins.
        Component component = Engine.Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<Component>())
            .FirstOrDefault(c => c.GetType().Name == parts[0]);
        // Only public instance methods are found, and they are invoked with no arguments.
        MethodInfo method = component?.GetType().GetMethod(parts[1], BindingFlags.Instance | BindingFlags.Public);
        if (method == null)
        {
            Engine.Print("nothing to click: " + target);
            return;
        }
        Engine.Frame(() =>
        {
            // An exception thrown by the clicked method is printed as its type and message instead
            // of ending the run.
            try { method.Invoke(component, null); }
            catch (TargetInvocationException e) { Engine.Print(e.InnerException.GetType().Name + ": " + e.InnerException.Message); }
        });
    }

    static void Set(string argument)
    {
        // The argument is "controlName value". A slider reads the value as a number. A toggle
        // turns on only for exactly "on", so any other word turns it off. An object that has both
        // controls is treated as a slider.
        string[] parts = argument.Split(' ');
        GameObject control = Engine.Objects.FirstOrDefault(o => o.activeInHierarchy && o.name == parts[0]);
        if (control?.GetComponent<Slider>() is Slider slider) Engine.Frame(() => slider.value = Number(parts[1]));
        else if (control?.GetComponent<Toggle>() is Toggle toggle) Engine.Frame(() => toggle.isOn = parts[1] == "on");
        else Engine.Print("no control named " + parts[0]);
    }

    /// <summary>"T [by U]": U, the player unless named, touches the first active object tagged or named T.</summary>
    static void Touch(string argument, Action<GameObject, GameObject> touch)
    {
        // "DeathBlock by PhysicsBlock" gives the target DeathBlock and the mover PhysicsBlock. The
        // touch callback receives the mover first, then the target.
        string[] parts = argument.Split(" by ");
        GameObject target = Find(parts[0]);
        GameObject mover = parts.Length > 1 ? Find(parts[1]) : GameObject.FindGameObjectWithTag("Player");
        if (target == null || mover == null) Engine.Print("nothing to touch: " + argument);
        else Engine.Frame(() => touch(mover, target));
    }

    /// <summary>
    /// Only active objects are checked, and a tag match is not preferred over an earlier object
    /// whose name matches.
    /// </summary>
    static GameObject Find(string tagOrName) => Engine.Objects.FirstOrDefault(o => o.activeInHierarchy && (o.tag == tagOrName || o.name == tagOrName));

    static void Show(string name)
    {
        // With no name, every active object that Looks can describe is printed. After them comes
        // the current selection of the first active EventSystem, if there is one.
        if (name == "")
        {
            foreach (GameObject shown in Engine.Objects.Where(o => o.activeInHierarchy))
            {
                string shownLooks = Looks(shown);
                if (shownLooks != null) Engine.Print(shown.name + ": " + shownLooks);
            }
            GameObject selected = Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<EventSystem>())
                .FirstOrDefault(e => e != null)?.currentSelectedGameObject;
            if (selected != null) Engine.Print("selected: " + selected.name);
            return;
        }
        // An active object wins, but an inactive one of that name is still shown, so hidden panels
        // can be inspected.
        GameObject target = Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy) ?? Engine.Objects.FirstOrDefault(o => o.name == name);
        if (target == null)
        {
            Engine.Print("no object named " + name);
            return;
        }
        string state = (target.activeInHierarchy ? "active" : "inactive") + ", tag " + target.tag + ", position " + target.transform.position
            + ", rotation " + Euler(target.transform.rotation);
        if (target.GetComponent<BoxCollider>() is BoxCollider box) state += ", size " + box.size + (box.enabled ? "" : " (off)");
        // Each material float is printed as its name followed by its invariant-culture value.
        if (target.GetComponent<Renderer>() is Renderer renderer) state += ", material " + renderer.material.name
            + string.Concat(renderer.material.floats.Select(f => " " + f.Key + " " + Number(f.Value))) + (renderer.enabled ? "" : " (hidden)");
        if (target.GetComponent<Rigidbody>() is Rigidbody body) state += ", rigidbody velocity " + body.velocity + " angular " + body.angularVelocity;
        if (target.GetComponent<AudioSource>() is AudioSource source) state += ", volume " + Number(source.volume) + (source.mute ? ", muted" : "");
        if (target.GetComponent<FirstPersonController>() is FirstPersonController player) state += ", walk " + Number(player.m_WalkSpeed)
            + ", run " + Number(player.m_RunSpeed) + ", jump " + Number(player.m_JumpSpeed) + ", gravity " + Number(player.m_GravityMultiplier)
            + ", sensitivity " + Number(player.xSensitivity);
        if (target.GetComponent<MirrorCameraScript>() is MirrorCameraScript mirror) state += ", renders " + mirror.renders;
        string looks = Looks(target);
        Engine.Print(name + ": " + state + (looks == null ? "" : ", " + looks));
    }

    /// <summary>What a UI object shows: its text, value, toggle, alpha or image; null for other objects.</summary>
    static string Looks(GameObject shown)
    {
        List<string> parts = new List<string>();
        // The parts keep this order. For example, a white Text reading Play plus an Image with no
        // sprite gives "Play" in quotes, then ", image".
        if (shown.GetComponent<Text>() is Text text) parts.Add(Quote(text.text, text.color));
        if (shown.GetComponent<TextMeshProUGUI>() is TextMeshProUGUI label) parts.Add(Quote(label.text, label.color));
        if (shown.GetComponent<Slider>() is Slider slider) parts.Add("value " + Number(slider.value));
        if (shown.GetComponent<Toggle>() is Toggle toggle) parts.Add(toggle.isOn ? "on" : "off");
        if (shown.GetComponent<CanvasGroup>() is CanvasGroup group) parts.Add("alpha " + Number(group.alpha));
        if (shown.GetComponent<Image>() is Image image) parts.Add(image.sprite == null ? "image" : "image " + image.sprite.name);
        return parts.Count == 0 ? null : string.Join(", ", parts);
    }

    /// <summary>
    /// The colour is added only when it is not exactly white.
    /// </summary>
    static string Quote(string text, Color color) => "\"" + text + "\"" + (color == Color.white ? "" : " " + color);
}
