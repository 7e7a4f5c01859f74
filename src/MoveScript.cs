using UnityEngine;

public class MoveScript : MonoBehaviour {
	
	public Animator anim;
	public Vector2 speed = new Vector2(10, 10);
	public GameObject obj;

	void Awake()
	{
		anim = GetComponent<Animator>();
	}

	void Start()
	{
	}

	void Update()
	{
		// Update the position of the Player with time adj to the direction
		var movement = new Vector3(
			speed.x * GameCt.direction.x,
			speed.y * GameCt.direction.y,
			0);
		// Makes speed units per second rather than per frame.
		movement *= Time.deltaTime;
		// Translate uses local space by default, so the object's rotation turns the movement.
		transform.Translate(movement);
	}
}
