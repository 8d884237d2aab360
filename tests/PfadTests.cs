/*
 * Tests pathfinding in "scenePathTest": the Scan button marks the blocked cells, Pathfind sends
 * the Walker on its way, and Reset puts things back before a second run. Laufe records 400 frames
 * of the Walker's position, and Beruehrt checks whether any recorded position came near a cell.
 * After an object is dropped onto (3, 5), the second walk must still reach (8, 0, 5) and must
 * avoid both (3, 5) and (5, 5).
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PfadTests : Spiel
{
	// walks to the target and returns the positions it passed
	static List<Vector3> Laufe()
	{
		// Walking starts with the Pathfind button, and the 400 frames are taken as enough to
		// arrive; the tests then check the last position.
		Klick("Pathfind");
		List<Vector3> weg = new List<Vector3>();
		Transform walker = GameObject.Find("Walker").transform;
		for (int i = 0; i < 400; i++)
		{
			UnityPlayer.Frames(1);
			weg.Add(walker.position);
		}
		return weg;
	}

	static bool Beruehrt(List<Vector3> weg, float x, float z)
	{
		// A position counts as touching when it is less than half a unit from the cell in both x
		// and z.
		return weg.Exists(p => Math.Abs(p.x - x) < 0.5f && Math.Abs(p.z - z) < 0.5f);
	}

	[Fact]
	public void J38_PathGoesRoundBlockedCellsAndObjectsDroppedOnTheFloor()
	{
		Starte("scenePathTest");
		UnityPlayer.Frames(1);
		// One frame after the start, Scan runs before the first walk.
		Klick("Scan");
		List<Vector3> weg = Laufe();
		Assert.True(Vector3.Distance(weg[weg.Count - 1], new Vector3(8, 0, 5)) < 0.2f);
		Assert.False(Beruehrt(weg, 5, 5));

		Klick("Reset");
		Assert.True(UnityPlayer.Point(3, 5));
		UnityPlayer.Down();
		UnityPlayer.Up();
		// The click at (3, 5) adds a second object tagged "Object" in the Walker's way.
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Object").Length);
		weg = Laufe();
		Assert.True(Vector3.Distance(weg[weg.Count - 1], new Vector3(8, 0, 5)) < 0.2f);
		Assert.False(Beruehrt(weg, 3, 5));
		Assert.False(Beruehrt(weg, 5, 5));
	}
}
