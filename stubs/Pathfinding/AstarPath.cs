// Stand-in for the A* Pathfinding Project (AstarPath, Pathfinding.Seeker, Pathfinding.Path,
// Pathfinding.OnPathDelegate), the Unity path-finding plugin, which can't be had here. Written from
// the game's calls only (src/pathfindScript.cs, src/pathScript.cs and the
// AstarPath.active.Scan() callers): a real grid search on a walk grid built from the scene.
//
// The walk grid (built by AstarPath.active.Scan(), or on the first path request if nobody scanned):
// - Cells are 1 x 1 world units centred on integer x/z: the game puts every floor tile at integer
//   coordinates (roomScript.CreateGroundTile / SetWalls instantiate tiles at (x, 0, z) for x, z in
//   0..99, buildObjectScript and objectScript place objects at the tile's (int) x/z, mainScript's
//   mapArray[x, z] is indexed the same way). A position belongs to the cell (round(x), round(z)).
// - Walkable: a cell holding an active GameObject tagged "Ground" (the outdoor tiles of
//   prefabMapGround and a room's own "GROUND_<id>" tiles - pathfindScript.RandomTarget(InRoom) sends
//   workers to exactly these objects).
// - Blocked (even though a ground tile lies under it), decided from what the game's code does:
//   * walls: objects tagged "Wall" (roomScript.SetWalls puts a wall piece on every border cell of a
//     room, which also gets a ground tile; only the door cell gets a door instead). A wall blocks
//     its own cell and the cells its colliders cover, also while logicScript.SetWallTransparent has
//     sunk it to y = -1.8. A cell holding an object tagged "Door" is never blocked by walls, so the
//     way in stays open.
//   * furniture: objects tagged "Object" (objectScript.SetObject puts the object on its cell, then
//     calls Scan so that workers go round it; pathScript drops an object on a tile and rescans). An
//     object blocks its own cell and every cell that the bounds of its (and its children's) enabled
//     colliders reach into by more than 0.1 units - so a desk with a 2 x 1 collider blocks two
//     cells, and a 1 x 1 collider exactly on its tile blocks only that tile. Objects lifted out of the
//     room (the placement ghost parks at y = 9999, so anything whose lowest point is more than 2 units
//     above the floor) do not block.
//   * Nothing else blocks: not the workers ("Character"), not the room previews ("WallShow", gone
//     when the room is built), not icons.
// - Moves: 8 neighbours, cost 1 straight and sqrt(2) diagonal; a diagonal step needs both straight
//   neighbours walkable (no cutting round wall corners). Search: A* with the octile distance.
//
// Seeker.StartPath(start, end, callback): start and end are taken to their own cell when it is
// walkable, otherwise to the nearest walkable cell (a worker sitting at a desk stands on a blocked
// cell; a target object's cell is blocked). If the two cells are not connected, or there is no
// walkable cell at all, the Path has error == true, errorLog says why, and an empty vectorPath. Otherwise vectorPath is:
// the start position, the centres of the cells passed on the way (the first cell's centre only when
// the start had to be moved to it), and last the end position - exact when it lies in the end
// cell, else the point of the end cell nearest to it; the cells' centres lie on their floor tiles, as the
// plugin's grid nodes lie on the ground.
// Like the plugin, the answer comes later: the callback is called in the next frame, from a
// coroutine of the Seeker (pathfindScript.OnPathComplete says "asynchron", waits on pathComplete,
// and starts a new path from inside the callback through Teleport/RecalculatePath - answered at
// once, that would recurse without end when the target can't be reached). A newer request drops
// the answer to an older one not yet delivered. StartPath also returns the finished Path at once.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Pathfinding;

public class AstarPath : MonoBehaviour
{
	static AstarPath active_;

	/// <summary>The path-finding object of the running scene: the one that woke last, or else the
	/// one found in the scene (the engine stand-in may not call Awake on classes of its own assembly).</summary>
	public static AstarPath active
	{
		// Unlike the plugin, where active is a plain field set when the AstarPath object wakes,
		// this getter searches the scene whenever none is set or the set one is not active in the
		// hierarchy.
		get
		{
			if (!active_ || !active_.gameObject.activeInHierarchy)
				active_ = (AstarPath)FindObjectOfType(typeof(AstarPath));
			return active_ ? active_ : null;
		}
	}

	[NonSerialized] WalkGrid grid;

	void Awake()
	{
		active_ = this;
	}

	void OnDestroy()
	{
		if (ReferenceEquals(active_, this)) active_ = null;
	}

	/// <summary>Builds the walk grid anew from the scene as it is now.</summary>
	public void Scan()
	{
		grid = WalkGrid.Build();
	}

	internal WalkGrid Grid
	{
		get
		{
			if (grid == null) Scan();
			return grid;
		}
	}
}

namespace Pathfinding
{
	public delegate void OnPathDelegate(Path p);

	/// <summary>A found path: waypoints from start to end, or error when there is none.</summary>
	public class Path
	{
		public Vector3[] vectorPath = new Vector3[0];
		public bool error;
		public string errorLog = "";
	}

	/// <summary>Asks for paths on the walk grid of AstarPath.active.</summary>
	public class Seeker : MonoBehaviour
	{
		[NonSerialized] int requests;

		/// <summary>Searches the path now; the callback gets it in the next frame (through a coroutine
		/// of the Seeker). A new request drops the answer of one not delivered yet.</summary>
		public Path StartPath(Vector3 start, Vector3 end, OnPathDelegate callback)
		{
			Path p;
			AstarPath astar = AstarPath.active;
			if (astar == null)
			{
				p = new Path { error = true, errorLog = "no AstarPath object in the scene" };
				Debug.Log("Seeker.StartPath: " + p.errorLog);
			}
			else p = astar.Grid.FindPath(start, end);
			int id = ++requests;
			if (callback != null) StartCoroutine(Deliver(id, p, callback));
			// The Path returned here has already been searched. In the plugin it is normally still
			// being calculated when StartPath returns, and only the callback sees it finished.
			return p;
		}

		IEnumerator Deliver(int id, Path p, OnPathDelegate callback)
		{
			yield return null;
			if (id != requests || !this) yield break;
			if (callback.Target is UnityEngine.Object owner && !owner) yield break; // its owner is gone
			callback(p);
		}
	}

	internal sealed class WalkGrid
	{
		const float Margin = 0.1f;      // a collider must reach this far into a cell to block it
		const float Clearance = 2f;     // obstacles whose lowest point is higher above the floor don't block
		const float TieBreak = 0.001f;  // h weighs a little more, so that ties go to the cell nearer the end
		static readonly float Sqrt2 = (float)Math.Sqrt(2.0);

		// the cells with a ground tile (and the tile's height), and the cells something stands on
		readonly Dictionary<(int x, int z), float> ground = new Dictionary<(int x, int z), float>();
		readonly HashSet<(int x, int z)> blocked = new HashSet<(int x, int z)>();
		// the same as arrays over the rectangle round all ground cells, for the search
		int minX, minZ, width, height;
		bool[] walkable = new bool[0];

		internal static (int x, int z) CellOf(Vector3 p)
		{
			return (Mathf.RoundToInt(p.x), Mathf.RoundToInt(p.z));
		}

		internal static WalkGrid Build()
		{
			WalkGrid g = new WalkGrid();
			foreach (GameObject tile in GameObject.FindGameObjectsWithTag("Ground"))
			{
				if (!tile || !tile.activeInHierarchy) continue;
				Vector3 p = tile.transform.position;
				var c = CellOf(p);
				if (!g.ground.TryGetValue(c, out float y) || p.y < y) g.ground[c] = p.y;
			}

			HashSet<(int x, int z)> walls = new HashSet<(int x, int z)>();
			foreach (GameObject w in GameObject.FindGameObjectsWithTag("Wall"))
				g.Mark(w, walls, false);
			foreach (GameObject d in GameObject.FindGameObjectsWithTag("Door"))
				if (d && d.activeInHierarchy) walls.Remove(CellOf(d.transform.position));
			g.blocked.UnionWith(walls);

			foreach (GameObject o in GameObject.FindGameObjectsWithTag("Object"))
				g.Mark(o, g.blocked, true);

			if (g.ground.Count > 0)
			{
				int x0 = int.MaxValue, z0 = int.MaxValue, x1 = int.MinValue, z1 = int.MinValue;
				foreach (var c in g.ground.Keys)
				{
					x0 = Math.Min(x0, c.x); x1 = Math.Max(x1, c.x);
					z0 = Math.Min(z0, c.z); z1 = Math.Max(z1, c.z);
				}
				g.minX = x0; g.minZ = z0; g.width = x1 - x0 + 1; g.height = z1 - z0 + 1;
				g.walkable = new bool[g.width * g.height];
				foreach (var c in g.ground.Keys)
					if (!g.blocked.Contains(c)) g.walkable[(c.z - z0) * g.width + (c.x - x0)] = true;
			}
			return g;
		}

		float FloorAt((int x, int z) c)
		{
			return ground.TryGetValue(c, out float y) ? y : 0f;
		}

		// marks the cell of the obstacle and the cells its colliders reach into
		void Mark(GameObject obstacle, HashSet<(int x, int z)> into, bool liftable)
		{
			if (!obstacle || !obstacle.activeInHierarchy) return;
			Vector3 pos = obstacle.transform.position;
			var own = CellOf(pos);
			List<Collider> colliders = new List<Collider>();
			Colliders(obstacle.transform, colliders);
			if (liftable)
			{
				float lowest = pos.y;
				foreach (Collider c in colliders) lowest = Math.Min(lowest, c.bounds.min.y);
				if (lowest > FloorAt(own) + Clearance) return;
			}
			into.Add(own);
			foreach (Collider col in colliders)
			{
				Bounds b = col.bounds;
				if (liftable && b.min.y > FloorAt(own) + Clearance) continue;
				int x0 = Mathf.FloorToInt(b.min.x) - 1, x1 = Mathf.CeilToInt(b.max.x) + 1;
				int z0 = Mathf.FloorToInt(b.min.z) - 1, z1 = Mathf.CeilToInt(b.max.z) + 1;
				for (int x = x0; x <= x1; x++)
				{
					if (!(b.max.x > x - 0.5f + Margin && b.min.x < x + 0.5f - Margin)) continue;
					for (int z = z0; z <= z1; z++)
						if (b.max.z > z - 0.5f + Margin && b.min.z < z + 0.5f - Margin) into.Add((x, z));
				}
			}
		}

		static void Colliders(Transform t, List<Collider> into)
		{
			GameObject go = t.gameObject;
			if (!go.activeInHierarchy) return;
			Collider c = go.GetComponent<Collider>();
			if (c && c.enabled) into.Add(c);
			for (int i = 0; i < t.childCount; i++) Colliders(t.GetChild(i), into);
		}

		bool Walkable(int x, int z)
		{
			x -= minX; z -= minZ;
			return x >= 0 && z >= 0 && x < width && z < height && walkable[z * width + x];
		}

		// the cell of p if walkable, else the walkable cell whose centre is nearest to p
		bool Nearest(Vector3 p, out (int x, int z) cell)
		{
			cell = CellOf(p);
			if (Walkable(cell.x, cell.z)) return true;
			float best = float.MaxValue;
			bool found = false;
			for (int z = 0; z < height; z++)
				for (int x = 0; x < width; x++)
				{
					if (!walkable[z * width + x]) continue;
					float dx = x + minX - p.x, dz = z + minZ - p.z, d = dx * dx + dz * dz;
					if (d < best) { best = d; cell = (x + minX, z + minZ); found = true; }
				}
			return found;
		}

		static float Octile(int ax, int az, int bx, int bz)
		{
			int dx = Math.Abs(ax - bx), dz = Math.Abs(az - bz);
			return Math.Max(dx, dz) + (Sqrt2 - 1f) * Math.Min(dx, dz);
		}

		// A* over the array cells; returns the cells from..to, or null when to can't be reached
		List<(int x, int z)> Search((int x, int z) from, (int x, int z) to)
		{
			int n = width * height;
			float[] cost = new float[n];
			int[] parent = new int[n];
			bool[] closed = new bool[n];
			for (int i = 0; i < n; i++) { cost[i] = float.PositiveInfinity; parent[i] = -1; }
			int fx = from.x - minX, fz = from.z - minZ, tx = to.x - minX, tz = to.z - minZ;
			int start = fz * width + fx, goal = tz * width + tx;
			// ordered by f = g + h; on equal f the one nearer the goal first
			var open = new PriorityQueue<int, float>();
			cost[start] = 0f;
			open.Enqueue(start, Octile(fx, fz, tx, tz) * (1f + TieBreak));
			while (open.Count > 0)
			{
				int cur = open.Dequeue();
				if (closed[cur]) continue;
				closed[cur] = true;
				if (cur == goal)
				{
					var cells = new List<(int x, int z)>();
					for (int c = cur; c >= 0; c = parent[c]) cells.Add((c % width + minX, c / width + minZ));
					cells.Reverse();
					return cells;
				}
				int cx = cur % width, cz = cur / width;
				float g = cost[cur];
				for (int dx = -1; dx <= 1; dx++)
					for (int dz = -1; dz <= 1; dz++)
					{
						if (dx == 0 && dz == 0) continue;
						int nx = cx + dx, nz = cz + dz;
						if (nx < 0 || nz < 0 || nx >= width || nz >= height) continue;
						int next = nz * width + nx;
						if (closed[next] || !walkable[next]) continue;
						bool diagonal = dx != 0 && dz != 0;
						if (diagonal && (!walkable[cz * width + nx] || !walkable[nz * width + cx])) continue;
						float ng = g + (diagonal ? Sqrt2 : 1f);
						if (ng >= cost[next]) continue;
						cost[next] = ng;
						parent[next] = cur;
						float h = Octile(nx, nz, tx, tz);
						open.Enqueue(next, ng + h * (1f + TieBreak));
					}
			}
			return null;
		}

		internal Path FindPath(Vector3 start, Vector3 end)
		{
			Path p = new Path();
			if (!Nearest(start, out var from) || !Nearest(end, out var to))
			{
				p.error = true;
				p.errorLog = "start or end not near a walkable cell";
				return p;
			}
			List<(int x, int z)> cells = Search(from, to);
			if (cells == null)
			{
				p.error = true;
				p.errorLog = "no path from " + start + " to " + end;
				return p;
			}
			List<Vector3> points = new List<Vector3> { new Vector3(start.x, FloorAt(from), start.z) }; // on the floor, as the nodes are
			// the start's own cell is left out when the start lies in it; else it is walked to first
			int first = CellOf(start) == from ? 1 : 0;
			for (int i = first; i < cells.Count - 1; i++) points.Add(new Vector3(cells[i].x, FloorAt(cells[i]), cells[i].z));
			if (first == 0 && cells.Count == 1) points.Add(new Vector3(from.x, FloorAt(from), from.z));
			// the end: exact when inside the end cell, else the point of the end cell nearest to it
			float ex = Mathf.Clamp(end.x, to.x - 0.5f, to.x + 0.5f);
			float ez = Mathf.Clamp(end.z, to.z - 0.5f, to.z + 0.5f);
			points.Add(new Vector3(ex, end.y, ez));
			p.vectorPath = points.ToArray();
			return p;
		}
	}
}
