/*
 * At startup, registers Restart as a click listener on the referenced button, so each click
 * reloads the PacMan scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

public class ResetButton : MonoBehaviour {

    public ResetButton btnReset;

    public void ChangeScene()
    {
        Button btn = btnReset.GetComponent<Button>();
        btn.onClick.AddListener(Restart);
    }

    void Start () {
        ChangeScene();
    }

    void Update () {
	
	}

    void Restart()
    {
        Debug.Log("Restarting");
        // Reloading reruns PlayerController.Start, which sets the time scale back to 1 after a
        // game over.
        SceneManager.LoadScene("PacMan");
    }
}
