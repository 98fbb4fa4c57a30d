/*
 * Tests for the time, speed and power pickups, and for the rule that only the player collects
 * them. Each test starts a new game, reports a contact with "hit", and checks the report, the
 * player's rigidbody and the effects' objects as time passes.
 */
using UnityEngine;
using Xunit;

public class PickupTests
{
	[Fact]
	public void TimeUpAddsFiveSecondsWithRingsThatGrowAndGo()
	{
		Play.NewGame();
		string taken = Play.Run("hit Main Sphere, bonusTempo");
		Assert.Contains("texts: Time UP", taken);
		Assert.Contains("sounds: esplosione_bonus", taken);
		// The clock goes from 60.0 to 65.0, a gain of five seconds.
		Assert.Contains("time 65.0", taken);
		Assert.Contains("bonusTempo, bonusVelocita", taken);
		Assert.Contains("cerchioEsplosivo(Clone) x2", taken);
		Play.Run("wait 0.5");
		GameObject ring = GameObject.Find("cerchioEsplosivo(Clone)");
		// After 0.5 s a ring's scale is between 9 and 11, and its tint is half faded. After 1.1 s
		// in all, both rings are gone.
		Assert.InRange(ring.transform.localScale.x, 9f, 11f);
		Color colour = ring.renderer.material.GetColor("_TintColor");
		Assert.Equal(0.4f, colour.g);
		Assert.InRange(colour.a, 0.4f, 0.6f);
		Play.Run("wait 0.6");
		Assert.Equal(0, Play.Count("cerchioEsplosivo(Clone)"));
	}

	[Fact]
	public void SpeedUpReplacesTheAuraAndDoublesTheSpeed()
	{
		Play.NewGame();
		Rigidbody player = GameObject.Find("Main Sphere").rigidbody;
		player.velocity = new Vector3(1, 0, 0);
		Assert.Contains("texts: Speed UP", Play.Run("hit Main Sphere, bonusVelocita"));
		Assert.Equal(2f, player.velocity.x);
		Play.Run("wait 1");
		Assert.Equal(player.transform.position.x, GameObject.Find("AuraTurbo(Clone)").transform.position.x);
		// The contact is named in the other order and still counts, doubling 2 to 4. It also
		// leaves a single aura.
		Play.Run("hit bonusVelocita, Main Sphere");
		Assert.Equal(4f, player.velocity.x);
		Assert.Equal(1, Play.Count("AuraTurbo(Clone)"));
		Play.Run("wait 5.1");
		Assert.Equal(0, Play.Count("AuraTurbo(Clone)"));
	}

	[Fact]
	public void PowerUpAddsTimeAndLowersTheTargetDownToSix()
	{
		Play.NewGame();
		string taken = Play.Run("hit Main Sphere, bonusPotenza");
		Assert.Contains("texts: Power UP", taken);
		// The target drops from 25% at the start (see LevelTests) to 20%.
		Assert.Contains("time 65.0 | score 0 | filled 0 | target 20%", taken);
		Assert.Contains("pallaBenefica(Clone)", taken);
		WorldGenerator.percentualeDiRiempimento = 10;
		// Starting from 10, one more pickup shows a target of 6% and no lower.
		Assert.Contains("target 6%", Play.Run("hit Main Sphere, bonusPotenza"));
	}

	[Fact]
	public void OnlyThePlayerTakesAPickup()
	{
		Play.NewGame();
		string report = Play.Run("hit ostacolo, bonusTempo");
		Assert.Contains("bonusTempo x2", report);
		Assert.Contains("time 60.0", report);
		// When an obstacle touches the pickup, the clock stays at 60.0, no sound plays and the
		// pickup remains.
		Assert.DoesNotContain("sounds:", report);
	}
}
