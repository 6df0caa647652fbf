// The host: builds the two scenes and plays them from typed commands.
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    public static void Main()
    {
        Register();
        SceneManager.LoadScene("Menu");
        // Starting from an empty line makes the loop run one frame and print the first listing
        // before any input is read; the loop ends once Application.quit is set or input runs out.
        string line = "";
        do
        {
            Console.WriteLine(Run(line));
        }
        while (!Application.quit && (line = Console.ReadLine()) != null);
    }
    public static void Register()
    {
        SceneManager.scenes["Menu"] = BuildMenu;
        SceneManager.scenes["Game"] = BuildGame;
    }
    static T Add<T>(string name) where T : MonoBehaviour, new()
    {
        return new GameObject(name).AddComponent<T>();
    }
    static void BuildMenu()
    {
        var menu = Add<Menu>("Menu");
        Add<Button>("Play").onClick.AddListener(menu.PlayPressed);
        Add<Button>("Exit").onClick.AddListener(menu.ExitPressed);
    }
    static void BuildGame()
    {
        var game = new GameObject("Game");
        game.AddComponent<Score>().scoreDisplay = Add<Text>("Score");
        game.AddComponent<Difficult>().difDisplay = Add<Text>("Difficult");
        game.AddComponent<Record>().Highscore = Add<Text>("Highscore");
        game.AddComponent<Ability>().Button = Add<Button>("Ability");
        var loseScreen = new GameObject("LoseScreen");
        loseScreen.AddComponent<Text>().text = "You lose";
        loseScreen.SetActive(false);
        // The LoseScreen field is not public, so reflection sets it; the screen starts inactive,
        // which keeps it out of the listing until it is shown.
        typeof(Lose).GetField("LoseScreen", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(game.AddComponent<Lose>(), loseScreen);
        var spawner = game.AddComponent<Spawner>();
        for (int i = 0; i < 3; i++)
        {
            // These points sit at x = 1, 2 and 3; they are bare Transforms, not GameObjects, so
            // they never appear in the scene list.
            spawner.spawnPoints.Add(new Transform { position = new Vector3 { x = i + 1 } });
        }
        var enemy = Add<Enemy>("Enemy").gameObject;
        enemy.tag = "Enemy";
        // With the enemy out of the scene, it is never listed, started or updated; it acts only as
        // a template that Instantiate copies into the scene.
        GameObject.scene.Remove(enemy);
        spawner.enemyPrefabs.Add(enemy);
    }
    public static string Run(string line)
    {
        var words = line.Split(' ');
        // The last word picks an active object by its listing index, so "press 1" on the menu
        // (Menu 0, Play 1, Exit 2) presses Play; a non-number gives -1 and a null target.
        var target = GameObject.scene.Where(g => g.activeSelf).ElementAtOrDefault(int.TryParse(words[^1], out int n) ? n : -1);
        float.TryParse(words[^1], out float seconds);
        // Together with the frame at the end, "wait s" runs round(s / 0.02) frames, so "wait 1"
        // gives 49 + 1 = 50 frames.
        for (int i = 1; words[0] == "wait" && i < Math.Round(seconds / 0.02f); i++)
        {
            MonoBehaviour.Frame(0.02f);
        }
        if (words[0] == "press")
        {
            target?.components.OfType<Button>().FirstOrDefault()?.onClick.Invoke();
        }
        if (words[0] == "click")
        {
            target?.components.ForEach(c => c.Call("OnMouseDown"));
        }
        MonoBehaviour.Frame(0.02f);
        return string.Join("\n", GameObject.scene.Where(g => g.activeSelf).Select((g, i) => i + " " + g.name + " " + g.components.OfType<Text>().FirstOrDefault()?.text));
    }
}
