/*
 * Tests for drawing a chain with the fire button, closing it into a filled area, hardening it and
 * removing it. Each test starts with Play.NewGame, drives the game through Play.Run commands, and
 * then checks the report text of the last command and the objects listed in Engine.objects. The
 * helpers find the surviving balls and the fire button's script. WorldGenerator and scores are
 * reset by Play.Begin, so no test depends on another.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class FillingTests
{
	// Starts a bubble at the player and draws a square of side 8 back to the start.
	static void DrawSquare()
	{
		// The corners are (8, 0), (8, 8) and (0, 8) in x and z, and the walk ends back at (0, 0),
		// so the chain closes on its own start.
		Play.Run(Play.Fire, "walk 8 0 1", "walk 8 8 1", "walk 0 8 1", "walk 0 0 1");
	}

	static List<Vector3> Balls()
	{
		// Engine.objects grows in creation order, so index 0 is the oldest ball still in the
		// scene.
		return Engine.objects.Where(o => o.name == "pallaSerpe(Clone)").Select(o => o.transform.position).ToList();
	}

	static GestioneTouchButton Fire()
	{
		// Tests read premuto after each fire touch. It is true once a chain is started, false
		// after it is closed or removed, and stays true when a close is refused.
		return GameObject.Find("GUIbuttonFIRE").GetComponent<GestioneTouchButton>();
	}

	[Fact]
	public void FireStartsABubbleThatDropsBallsJoinedByPieces()
	{
		Play.NewGame();
		Assert.Contains("music: costruzione_serpente", Play.Run(Play.Fire));
		Assert.True(Fire().premuto);
		// A 6-unit walk over 1.25 s drops four balls and three pieces, one piece for each
		// neighbouring pair.
		string drawing = Play.Run("walk 6 0 1.25");
		Assert.Contains("texts: Filling mode", drawing);
		Assert.Contains("pallaSerpe(Clone) x4", drawing);
		Assert.Contains("pezzoSerpe(Clone) x3", drawing);
		Vector3 first = Balls()[0], second = Balls()[1];
		LineRenderer line = GameObject.Find("puntoInizialeSerpente(Clone)").GetComponent<LineRenderer>();
		Assert.Equal(first, line.positions[0]);
		// The line runs from the first ball to a point at the x where the walk ended, at height
		// 6.5.
		Assert.Equal("(6, 6.5, 0)", line.positions[1].ToString());
		Transform piece = GameObject.Find("pezzoSerpe(Clone)").transform;
		// Each piece sits halfway between its two balls, and its z scale equals their distance, so
		// it spans the gap exactly.
		Assert.Equal(Vector3.Lerp(first, second, 0.5f), piece.position);
		Assert.Equal(Vector3.Distance(first, second), piece.localScale.z);
	}

	[Fact]
	public void ClosingFillsScoresAndHardensTheBubble()
	{
		Play.NewGame();
		// In MenuTests, CELL_MODE 2 is the "Dynamic" cells setting, which lets the hardened balls
		// move below.
		WorldGenerator.CELL_MODE = 2;
		DrawSquare();
		string closed = Play.Run(Play.Fire);
		Assert.Contains("texts: Filled +6!", closed);
		Assert.Contains("score 6 | filled 6", closed);
		Assert.Contains("tessuto0", closed);
		Assert.False(Fire().premuto);
		// The player walks outside the square to (-3, -3) before the 3 s wait, so the hardening
		// does not catch the player as in the next test.
		Play.Run("walk -3 -3 0.5", "wait 3");
		serpenteController bubble = GameObject.Find("tessuto0").GetComponent<serpenteController>();
		Assert.True(bubble.induritoTutto);
		Assert.False(bubble.rigidbody.isKinematic);
		Assert.Equal(RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezePositionY, bubble.rigidbody.constraints);
		Assert.False(GameObject.Find("pezzoSerpe(Clone)").collider.isTrigger);
		List<Vector3> before = Balls();
		Play.Run("wait 0.5");
		// With dynamic cells the balls drift once hardened, and the fill mesh and pieces are
		// checked to follow them to 4 decimal places.
		Assert.NotEqual(before[0], Balls()[0]);
		Assert.Contains(GameObject.Find("PlaneTriangolo").GetComponent<MeshFilter>().mesh.vertices[0], Balls());
		Assert.Equal(0f, Vector3.Distance(Vector3.Lerp(Balls()[0], Balls()[1], 0.5f), GameObject.Find("pezzoSerpe(Clone)").transform.position), 4);
	}

	[Fact]
	public void PlayerTrappedInsideTheHardenedBubbleRemovesIt()
	{
		Play.NewGame();
		DrawSquare();
		// The player stands at (4, 4), inside the square, when it hardens.
		Play.Run(Play.Fire, "walk 4 4 0.5");
		string removed = Play.Run("wait 3");
		Assert.Contains("sounds: esplosione_bonus, esplosione_nemico_grosso", removed);
		// Trapping the player removes both the bubble and its fill, and the filled count goes back
		// to 0.
		Assert.Contains("filled 0", removed);
		Assert.Equal(0, Play.Count("tessuto0") + Play.Count("PlaneTriangolo"));
	}

	[Fact]
	public void FireWithFewerThanThreeBallsDoesNothing()
	{
		Play.NewGame();
		// A 1-unit walk over 0.3 s leaves fewer than three balls, so the second fire closes
		// nothing and no fill appears.
		Play.Run(Play.Fire, "walk 1 0 0.3");
		string still = Play.Run(Play.Fire);
		Assert.Contains("serpente(Clone)", still);
		Assert.DoesNotContain("PlaneTriangolo", still);
		Assert.True(Fire().premuto);
	}

	[Fact]
	public void ACrossingPathIsRemovedAndFireStartsAgain()
	{
		Play.NewGame();
		// The path (0, 0) to (6, 6) to (6, 0) to (0, 6) crosses its own first leg. Closing it
		// removes every ball, fills nothing and releases fire for a new chain.
		Play.Run(Play.Fire, "walk 6 6 1", "walk 6 0 1", "walk 0 6 1");
		string removed = Play.Run(Play.Fire);
		Assert.DoesNotContain("pallaSerpe", removed);
		Assert.Contains("filled 0", removed);
		Assert.False(Fire().premuto);
		Assert.Contains("serpente(Clone)", Play.Run(Play.Fire));
	}

	[Fact]
	public void AnOpenBubbleIsRemovedWhenTimeRunsOut()
	{
		Play.NewGame();
		Play.Run(Play.Fire, "walk 3 0 1");
		// The clock starts at 60, and 1 s of walking plus 58.6 s of waiting leave 0.4 on it. The
		// open chain is already gone at that point.
		string ending = Play.Run("wait 58.6");
		Assert.Contains("time 0.4", ending);
		Assert.DoesNotContain("serpente(Clone)", ending);
		Assert.False(Fire().premuto);
	}

	[Fact]
	public void TrianglesRemoveObstaclesAndEndTheGameOnThePlayer()
	{
		Play.NewGame();
		DrawSquare();
		Play.Run(Play.Fire);
		Assert.Contains("ostacolo, tessuto0", Play.Run("hit PlaneTriangolo, ostacolo"));
		// A fill touching the player sends the clock back to 60.0, as a restarted level does, and
		// the bubble goes with it.
		Assert.Contains("time 60.0", Play.Run("hit PlaneTriangolo, Main Sphere"));
		Assert.Equal(0, Play.Count("tessuto0"));
	}

	[Fact]
	public void OnlyAHardenedBubbleRemovesAnotherThatItTouches()
	{
		Play.NewGame();
		DrawSquare();
		Play.Run(Play.Fire, "walk -2 -2 0.5", Play.Fire, "walk -6 -2 1");
		// Before the wait, a contact from the open chain's own piece leaves serpente(Clone) in
		// place.
		Assert.Contains("serpente(Clone)", Play.Run("hit PlaneTriangolo, serpente(Clone)/pezzoSerpe(Clone)"));
		Play.Run("wait 2");
		Assert.Contains("serpente(Clone)", Play.Run("hit PlaneTriangolo, tessuto0/pezzoSerpe(Clone)"));
		// Only after the first bubble has hardened during the 2 s wait does this contact remove
		// the open chain. tessuto0 stays, and fire is released.
		string removed = Play.Run("hit PlaneTriangolo, serpente(Clone)/pezzoSerpe(Clone)");
		Assert.DoesNotContain("serpente(Clone)", removed);
		Assert.Contains("tessuto0", removed);
		Assert.False(Fire().premuto);
	}
}
