/*
 * Builds the path test scene by hand. It lays a 10 x 10 grid of thin "Ground" boxes, puts an
 * "Object"-tagged block at (5, 0.5, 5) on the straight line from the walker at (1, 0, 5) to the
 * target at (8, 0, 5), and adds an overhead camera and an AstarPath object. The walker's
 * pathScript gets the target and an "Object"-tagged prefab, and PfadBlock gives both blocks their
 * tag and collider.
 */
using UnityEngine;
using Pathfinding;

// The path test scene (pathScript): a floor of 10 x 10 tiles, one blocked cell between the walker
// and its target, a camera looking down.
public static partial class szenenScript
{
	static void PfadTestSzene()
	{
		for (int x = 0; x < 10; x++)
			for (int z = 0; z < 10; z++)
			{
				GameObject tile = new GameObject("Ground");
				tile.tag = "Ground";
				tile.transform.position = new Vector3(x, 0, z);
				tile.AddComponent<BoxCollider>().size = new Vector3(1, 0.1f, 1);
			}

		GameObject block = PfadBlock(new GameObject("Block"));
		block.transform.position = new Vector3(5, 0.5f, 5);

		GameObject cam = new GameObject("Main Camera");
		cam.AddComponent<Camera>().orthographicSize = 6;
		cam.transform.position = new Vector3(5, 20, 5);
		// Turning 90 degrees about x points the camera straight down. An orthographic size of 6
		// shows 6 units on each side of z = 5 (from -1 to 11), so all ten rows of tiles are in
		// view.
		cam.transform.eulerAngles = new Vector3(90, 0, 0);

		new GameObject("A*").AddComponent<AstarPath>();

		GameObject target = new GameObject("Target");
		target.transform.position = new Vector3(8, 0, 5);

		GameObject walker = new GameObject("Walker");
		walker.transform.position = new Vector3(1, 0, 5);
		walker.AddComponent<Seeker>();
		pathScript p = walker.AddComponent<pathScript>();
		p.target = target.transform;
		p.prefabObject = PfadBlock(UnityPlayer.Prefab("Object"));
	}

	static GameObject PfadBlock(GameObject g)
	{
		g.tag = "Object";
		g.AddComponent<BoxCollider>();
		return g;
	}
}
