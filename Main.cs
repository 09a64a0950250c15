// Does what the Unity scene and player loop would: builds the scene, plays a frame a key.
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class Game {
    public static void Main(string[] args) {
        // LoadScene clears GameObject.all, runs this builder and then sends Start to every new
        // object, so the scene must be registered under "PacMan" first.
        SceneManager.scenes["PacMan"] = Scene;
        SceneManager.LoadScene("PacMan");
        // The arguments are joined into one string, and each character of it plays one frame.
        Play(string.Concat(args));
    }

    static void Scene() {
        var player = new GameObject("Player");
        player.AddComponent<Rigidbody>();
        var controller = player.AddComponent<PlayerController>();
        controller.speed = 10;
        controller.scoreDisplay = new Text();
        controller.livesDisplay = new Text();
        // The 26 coins lie one unit apart from x 2 to x 27, on the player's row at z 0.
        for (int i = 0; i < 26; i++) {
            var coin = new GameObject("Coin") { tag = "Coin" };
            coin.transform.position = new Vector3(2 + i, 0, 0);
            coin.AddComponent<CoinRotator>();
        }
        var ghost = new GameObject("Ghost") { tag = "Ghost" };
        ghost.transform.position = new Vector3(0, 0, -5);
        ghost.AddComponent<UnityEngine.AI.NavMeshAgent>();
        ghost.AddComponent<GhostController>();
        var reset = new GameObject("Reset");
        reset.AddComponent<Button>();
        var button = reset.AddComponent<ResetButton>();
        button.btnReset = button;
    }

    public static void Play(string keys) {
        foreach (char key in keys) {
            // Each key sets both axes for its frame: 'd' and 'a' give a horizontal value of ±1,
            // 'w' and 's' give a vertical value of ±1, and any other key, such as '.', sets both
            // to zero.
            Input.axes["Horizontal"] = key == 'd' ? 1 : key == 'a' ? -1 : 0;
            Input.axes["Vertical"] = key == 'w' ? 1 : key == 's' ? -1 : 0;
            // Only an 'o' frame makes a GUI button labelled "OK" return true, and every other key
            // clears the click again.
            GUI.clicked = key == 'o' ? "OK" : null;
            // The reset listeners run before this frame is played, so the line printed for an 'r'
            // frame already shows the state after the reset.
            if (key == 'r') GameObject.Find("Reset").GetComponent<Button>().onClick.Invoke();
            PlayerLoop.Frame();
            var player = GameObject.Find("Player").GetComponent<PlayerController>();
            // Prints x and z with at most two decimals, for example "0.3 0.2", followed by the
            // score text and the lives text.
            Console.WriteLine($"{player.transform.position.x:0.##} {player.transform.position.z:0.##} {player.scoreDisplay.text} {player.livesDisplay.text}");
        }
    }
}
