// The host's part: the Menu and Game scenes, and the words a player plays.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public class Button : MonoBehaviour
{
    public Action onClick;
}

public static class Program
{
    /// <summary>
    /// Registers both scene builders, opens Menu, then feeds each argument to Play. TakeWhile
    /// rechecks Application.hasQuit before every word, so no word after a Quit click is played.
    /// </summary>
    public static void Main(string[] args)
    {
        SceneManager.scenes["Menu"] = Menu;
        SceneManager.scenes["Game"] = Game;
        SceneManager.LoadScene("Menu");
        foreach (var word in args.TakeWhile(w => !Application.hasQuit))
        {
            Play(word);
        }
    }

    /// <summary>
    /// Acts on one word, then prints the score, the bird's position and animator parameters, and
    /// the names of the objects still shown.
    /// </summary>
    public static void Play(string word)
    {
        // Numbers are tried first: "50" runs fifty frames with no key down, and a numeric word
        // never reaches the KeyCode branch.
        if (int.TryParse(word, out var frames))
        {
            Enumerable.Range(0, frames).ToList().ForEach(i => Engine.Frame());
        }
        else if (Enum.TryParse<KeyCode>(word, out var key))
        {
            // A key name such as "Space" gives exactly one frame with that key pressed.
            Engine.Frame(key);
        }
        else
        {
            // Only active buttons are searched, and a word naming none of them does nothing.
            Object.FindObjectsOfType<Button>().FirstOrDefault(b => b.gameObject.name == word)?.onClick();
        }
        var b = Object.FindObjectOfType<Beard>();
        // Names of active objects that hold at least one component, each listed once.
        var shows = Object.FindObjectsOfType<Component>().Select(c => c.gameObject).Distinct().Select(g => g.name);
        Console.WriteLine($"{word}: {Object.FindObjectOfType<Score_text>()?.Score.text}, bird at {b?.transform.position.x:0.00} {b?.transform.position.y:0.00}, "
            + $"{string.Join(" ", b?.animator.parameters ?? [])}, shows {string.Join(" ", shows)}");
    }

    static void Menu()
    {
        // Play is wired to SceneGame and Quit to QuitGame on the SceneMenager built in the same
        // scene.
        var menager = Add<SceneMenager>("SceneMenager");
        Add<Button>("Play").onClick = menager.SceneGame;
        Add<Button>("Quit").onClick = menager.QuitGame;
    }

    /// <summary>
    /// Objects created inactive (EE, Retry, Menu, Pilar, Cloud) stay out of frames and searches
    /// until shown, or serve as templates that Instantiate copies.
    /// </summary>
    static void Game()
    {
        var menager = Add<SceneMenager>("SceneMenager");
        var beard = Add<Beard>("Beard");
        var bird = beard.gameObject;
        bird.AddComponent<Rigidbody2D>();
        beard.colide = bird.AddComponent<BoxCollider2D>();
        beard.animator = bird.AddComponent<Animator>();
        beard.audioSource = bird.AddComponent<AudioSource>();
        beard.tutorial = Add<Text>("Tutorial").gameObject;
        beard.EE = Add<Text>("EE", 0, 0, false).gameObject;
        var retry = Add<Button>("Retry", 0, 0, false);
        var menu = Add<Button>("Menu", 0, 0, false);
        (retry.onClick, menu.onClick) = (menager.SceneGame, menager.SceneMenu);
        (beard.button1, beard.button2) = (retry.gameObject, menu.gameObject);
        var ground = Add<col_sound>("Ground", 0, -6);
        ground.boom = ground.gameObject.AddComponent<AudioSource>();
        Box(ground.gameObject, 0, 40, 1);
        var score = Add<Score_text>("Score");
        score.Score = score.gameObject.AddComponent<Text>();
        var pilar = Add<Pilar>("Pilar", 0, 0, false).gameObject;
        pilar.AddComponent<Add_Points>();
        // With the pillar at y = 0, the solid boxes span -11.5 to -1.5 and 1.5 to 11.5, leaving a
        // gap 3 high that the trigger box below fills.
        Box(pilar, 6.5f, 1, 10);
        Box(pilar, -6.5f, 1, 10);
        Box(pilar, 0, 1, 3).isTrigger = true;
        Add<Spawn>("Spawn", 12).spawn = pilar;
        Add<CloudSpawner>("CloudSpawner", 12).Spawner = Add<Cloud>("Cloud", 0, 0, false).gameObject;
    }

    static T Add<T>(string name, float x = 0, float y = 0, bool active = true) where T : Component, new()
    {
        // The object is placed and its active flag is set before the component is added.
        var g = new GameObject(name) { transform = { position = new Vector3(x, y) } };
        g.SetActive(active);
        return g.AddComponent<T>();
    }

    static BoxCollider2D Box(GameObject g, float y, float width, float height)
    {
        var box = g.AddComponent<BoxCollider2D>();
        (box.offset, box.size) = (new Vector2(0, y), new Vector2(width, height));
        return box;
    }
}
