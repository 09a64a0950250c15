using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class PlayerController : MonoBehaviour {

    public float speed;
    public Rigidbody pacman;
    public int score;
    public int lives;
    public Text livesDisplay;
    public Text scoreDisplay;
    private bool showRestart;
    public bool win;
	// Use this for initialization
	void Start () {
        pacman = GetComponent<Rigidbody>();
        score = 0;
        scoreDisplay.text = "Score: " + score.ToString();
        lives = 3;
        livesDisplay.text = "Lives: " + lives.ToString();
        Time.timeScale = 1;
    }
	
	// Update is called once per frame
	void Update () {
        //Make pacman able to move on one plane using the X- and Z- axes
        float moveHorizontal = Input.GetAxis("Horizontal");
        float moveVertical = Input.GetAxis("Vertical");

        Vector3 movement = new Vector3(moveHorizontal, 0.0f, moveVertical);
        pacman.AddForce(movement * speed);

        if (Time.timeScale == 0) return;
        // Win needs exactly 26 coins; the score check runs before lives, so a win takes priority.
        if (score == 26)
        {
            // Zero time scale stops physics and Time.deltaTime, which freezes the ghosts and
            // coins until the reset button reloads the scene.
            Time.timeScale = 0;
            showRestart = true;
            win = true;
        }
        else if (lives == 0)
        {
            Time.timeScale = 0;
            showRestart = true;
            win = false;
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Coin"))
        {
            other.gameObject.SetActive(false);
            // Hiding the coin keeps it from triggering again, so each coin scores once.
            score++;
            scoreDisplay.text = "Score: " + score;
        }

        if (other.gameObject.CompareTag("Ghost"))
        {
            lives--;
            livesDisplay.text = "Lives: " + lives;
            Refresh();
        }
    }

    void OnGUI()
    {
        if (showRestart)
        {
            if(win == true)
            {
                //This allows our button to appear in our game        
                GUI.Window(0, new Rect(Screen.width / 2 - 150, Screen.height / 2 - 75, 300, 250), ShowWin, "Game Over");
            }
            else
            {
                //This allows our button to appear in our game        
                GUI.Window(0, new Rect(Screen.width / 2 - 150, Screen.height / 2 - 75, 300, 250), ShowLose, "Game Over");
            }
        }
    }

    //Function that defines what our button does
    void ShowLose(int windowID)
    {
        GUI.Label(new Rect(65, 40, 200, 30),"You lost.");

        if (GUI.Button(new Rect(50, 150, 75, 30), "OK"))
        {
            // Hides the window but leaves time frozen.
            showRestart = false;
            OnGUI();
        }
    }

    void ShowWin(int windowID)
    {
        GUI.Label(new Rect(65, 40, 200, 30), "You won!");

        if (GUI.Button(new Rect(50, 150, 75, 30), "OK"))
        {
            showRestart = false;
            OnGUI();
        }
    }
        void Refresh()
    {
        // The start point is taken to be the world origin.
        pacman.transform.position = Vector3.zero;
        pacman.velocity = Vector3.zero;
    }
}
