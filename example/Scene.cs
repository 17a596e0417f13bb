/*
 * Builds a scene entirely from code and runs it frame by frame. Load wires a Player to a canvas,
 * an inactive gull prototype, one prey object, three audio sources and a hidden game-over page.
 * Main then takes the prey count and shell index from its arguments and prints the gull and
 * game-over state after each frame.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

// The start: builds the scene in code and plays it.
public static class Scene
{
    public static Player Load()
    {
        SceneManager.LoadScene(1);
        Canvas canvas = new GameObject().AddComponent<Canvas>();
        canvas.GetComponent<RectTransform>().sizeDelta = new Vector3(800, 600, 0);
        GameObject gullProto = new GameObject().AddComponent<Gull>().gameObject;
        // GameObject.Run skips inactive objects, so this prototype never updates on its own.
        gullProto.SetActive(false);
        new GameObject().AddComponent<PreySpawner>().prey = new[] { new GameObject() };
        Player player = new GameObject().AddComponent<Player>();
        player.preyPerShell = new uint[] { 2, 2, 2 };
        player.maxNumShells = 3;
        player.collRadius2D = 10;
        player.gullCall = player.gameObject.AddComponent<AudioSource>();
        player.bgmDark = player.gameObject.AddComponent<AudioSource>();
        player.bgmCalm = player.gameObject.AddComponent<AudioSource>();
        player.bgmCalm.Play();
        player.gameOverPage = new GameObject();
        player.gameOverPage.SetActive(false);
        // As Unity's serializer does
        BindingFlags serialized = BindingFlags.Instance | BindingFlags.NonPublic;
        // Both fields are private in Player, so reflection sets them. If either is renamed,
        // GetField gives null and SetValue throws.
        typeof(Player).GetField("gullProto", serialized).SetValue(player, gullProto);
        typeof(Player).GetField("canvas", serialized).SetValue(player, canvas);
        return player;
    }

    // Arguments: frames, prey eaten, shell index
    static void Main(string[] args)
    {
        Player player = Load();
        // Main expects three arguments: frames, prey eaten and shell index. Fewer throw
        // IndexOutOfRangeException, and a negative prey count or shell index fails uint.Parse.
        player.currPreyCount = uint.Parse(args[1]);
        player.shellNdx = uint.Parse(args[2]);
        for (int frame = 1; frame <= int.Parse(args[0]); frame++)
        {
            GameObject.Run(1);
            System.Console.WriteLine($"frame {frame}: gulls {player.gullsActive}, game over {player.gameOverPage.activeSelf}");
        }
    }
}
