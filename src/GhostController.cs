using UnityEngine;

public class GhostController : MonoBehaviour {

    public Rigidbody ghost;
    public int speed;

    private Transform player;
    private UnityEngine.AI.NavMeshAgent navigation;

	// Use this for initialization
	void Start () {
        speed = 0;
        // Needs an object named exactly "Player" in the scene, or this throws at startup.
        player = GameObject.Find("Player").transform;
        navigation = GetComponent<UnityEngine.AI.NavMeshAgent>();
    }
	
	// Update is called once per frame
	void Update () {
        // Re-targets every frame so the agent follows the player as it moves.
        navigation.SetDestination(player.position);
	}
}
