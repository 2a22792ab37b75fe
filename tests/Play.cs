using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the start does and plays the start's commands; the engine is one per
/// process, so tests run one at a time.
/// </summary>
public static class Play
{
    static StringWriter output;

    public static string Output => output.ToString();

    public static void Boot(params string[] commands)
    {
        DeathCounter.totalDeaths = 0;
        BlockHandler.totalCoins = 0;
        output = new StringWriter();
        Host.Boot(output);
        Run(commands);
    }

    public static void Run(params string[] commands)
    {
        foreach (string command in commands) Host.Run(command);
    }

    public static GameObject Object(string name) => Engine.Objects.First(o => o.name == name);

    public static T The<T>() => Engine.Objects.SelectMany(o => o.GetComponents<T>()).First();

    public static string Text(string name) => Object(name).GetComponent<TMPro.TextMeshProUGUI>()?.text ?? Object(name).GetComponent<UnityEngine.UI.Text>().text;
}
