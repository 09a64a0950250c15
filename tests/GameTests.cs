/*
 * Runs the game by feeding key strings to Game.Play and checking the lines it prints, which Play
 * collects by pointing Console.Out at a StringWriter. The constructor calls Game.Main with no
 * keys, so each test loads the PacMan scene anew and starts from a fresh set of objects.
 */
using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class GameTests {
    /// <summary>
    /// Five 'd' frames push the ball right along the coin row, and the idle dots let it roll on
    /// over the coins that the won test expects to be taken.
    /// </summary>
    const string Win = "ddddd............................................................";
    /// <summary>
    /// Three 's' frames send the ball toward the ghost, which waits five units down at z -5, and
    /// the idle dots let it roll the rest of the way.
    /// </summary>
    const string GhostRun = "sss....................";

    public GameTests() { Game.Main([]); }

    static string Play(string keys) {
        var output = new StringWriter();
        Console.SetOut(output);
        Game.Play(keys);
        return output.ToString();
    }

    [Fact]
    public void KeysRollTheBallOnWhenLetGo() {
        Assert.EndsWith("0.3 0.2 Score: 0 Lives: 3", Play("dw..").Trim());
    }

    [Fact]
    public void CoinScoresOnceAndHides() {
        Assert.EndsWith("Score: 1 Lives: 3", Play("ddd...").Trim());
        // Of the 26 coins, only the one that was touched is expected to be inactive.
        Assert.Equal(25, GameObject.all.Count(g => g.CompareTag("Coin") && g.activeSelf));
        Assert.EndsWith("-0.3 0 Score: 1 Lives: 3", Play("aaaaaaaaaa").Trim());
    }

    [Fact]
    public void GhostCostsOneLifeAndStopsTheBallOnTheStart() {
        Assert.EndsWith("0 0 Score: 0 Lives: 2", Play(GhostRun).Trim());
    }

    [Fact]
    public void GameOverStopsTimeUntilOkClosesTheWindow() {
        Assert.Contains("Game Over\nYou won!", Play(Win));
        Game.Main([]);
        // Three ghost runs are expected to use up all three lives, and then the game-over window
        // should say "You lost."
        Assert.Contains("Game Over\nYou lost.", Play(GhostRun + GhostRun + GhostRun));
        // While the window is open, 's' frames are expected to leave the ball where it is, because
        // time is stopped.
        Assert.EndsWith("0 0 Score: 0 Lives: 0", Play("ss").Trim());
        Play("o");
        Assert.DoesNotContain("Game Over", Play("."));
    }

    [Fact]
    public void GhostIsSentToThePlayer() {
        Play("dw..");
        Assert.Equal(GameObject.Find("Player").transform.position, GameObject.Find("Ghost").GetComponent<NavMeshAgent>().destination);
    }

    [Fact]
    public void CoinsSpinByFrameTime() {
        Play(".");
        // A single 0.1 s frame is expected to leave each coin at (1.5, 3, 4.5) degrees, so the
        // spin has to follow the frame time.
        Assert.Equal(new Vector3(1.5f, 3, 4.5f), GameObject.Find("Coin").transform.eulerAngles);
    }

    [Fact]
    public void ResetRestartsAPlayableGame() {
        Play(Win);
        var output = Play("rd.");
        // The reset key has to print "Restarting" exactly once, and the 'd' frame after it has to
        // move a ball that is playable again.
        Assert.Single(output.Split('\n'), line => line == "Restarting");
        Assert.EndsWith("0.1 0 Score: 0 Lives: 3", output.Trim());
    }
}
