/*
 * Each test drives the game as a player would and then asserts on the scene. Game.Mission resets
 * the scripts' statics and the saved preferences, unlocks mission n and opens it from the menu.
 * Game.Play then feeds scripted commands (wait, shoot, click, key, mouse) through the command
 * loop. Each test checks the state this leaves behind: positions, enabled flags, playing
 * animations, nav destinations and lines in Host.log. Waits within one test add up, so each check
 * refers to the total time elapsed since the mission began.
 */
using UnityEngine;
using Xunit;

public class EnemyTests
{
	/// <summary>
	/// Goes through Game.Get, which looks the object up with GameObject.Find, so an inactive or
	/// missing object causes a NullReferenceException rather than returning null.
	/// </summary>
	static T Get<T>(string name) where T : Component
	{
		return Game.Get<T>(name);
	}

	static Vector3 Position(string name)
	{
		return GameObject.Find(name).transform.position;
	}

	static bool Near(Vector3 a, Vector3 b)
	{
		// A tolerance of 0.05 units is used for positions reached by movement, where float drift
		// would make exact equality fail.
		return Vector3.Distance(a, b) < 0.05f;
	}

	[Fact]
	public void FirstMissionsSoldiersShootMaxWalkOffThenFireAfterThePlayersShot()
	{
		Game.Mission(1);
		Game.Play("wait 1");
		Assert.False(Get<SoldierMoving>("Soldier1").enabled);
		Assert.False(Get<dfPanel>("HUD").IsVisible);
		// GameObject.Find skips inactive objects, so null here means FPSCamera is inactive or
		// absent, not necessarily destroyed.
		Assert.Null(GameObject.Find("FPSCamera"));
		Game.Play("wait 6.5");
		Assert.Contains("Max Hitted", Host.log);
		Assert.Null(GameObject.Find("Max"));
		// The soldier's nav destination is set by this point, 7.5 s in, even though Soldier1's
		// movement script is still disabled.
		Assert.Equal(new Vector3(12, 1, 30), Get<NavMeshAgent>("Soldier2").destination);
		Game.Play("wait 4");
		Assert.True(Get<Camera>("FPSCamera").enabled);
		Assert.False(Get<Camera>("LookingCamera").enabled);
		Assert.True(Get<dfPanel>("HUD").IsVisible);
		Assert.True(Get<SoldierMoving>("Soldier1").enabled);
		// Enabling happens at 11.5 s; this shot and a further 6 s bring the total to 17.5 s.
		Game.Play("shoot Soldier2", "wait 6");
		Assert.True(Near(new Vector3(-4, 1, 25), Position("Soldier1")));
		Assert.Equal(3f, Get<NavMeshAgent>("Soldier1").speed);
		Assert.Equal("StandingFire", Get<Animation>("Soldier1").playing);
		Assert.Contains("Player Hitted", Host.log);
		Game.Mission(1);
		// The replay kills both soldiers at 11.5 s, waits out the 2.1 s pass and restarts; Max
		// then reappears and is hit again after the same 6.5 s as on the first run.
		Game.Play("wait 11.5", "shoot Soldier1", "shoot Soldier2", "wait 2.1", "click RestartButton", "wait 1");
		Assert.NotNull(GameObject.Find("Max"));
		Game.Play("wait 6.5");
		Assert.Null(GameObject.Find("Max"));
	}

	[Fact]
	public void TruckPicksUpItsSoldiersWhoFireAndTheNavigatorSpeedsOffAfterAShot()
	{
		Game.Mission(2);
		Game.Play("click SkipButton", "wait 6");
		Assert.Null(GameObject.Find("Cube"));
		Assert.Equal("WheelsAnim", Get<Animation>("Truck").playing);
		Assert.Equal(new Vector3(0, 1, 60), Get<NavMeshAgent>("Navigator").destination);
		Game.Play("wait 3");
		Assert.NotNull(GameObject.Find("Cube"));
		Assert.True(Get<enemyfires>("TruckSoldier1").enabled);
		Assert.Equal("StandingFire", Get<Animation>("TruckSoldier2").playing);
		// A dot product above 0.999 between unit vectors means the soldier faces within about 2.6
		// degrees of the player.
		Assert.True(Vector3.Dot(GameObject.Find("TruckSoldier1").transform.forward, (Position("Player") - Position("TruckSoldier1")).normalized) > 0.999f);
		Game.Play("wait 9");
		Assert.Equal(new Vector3(30, 1, 40), Position("Truck"));
		Assert.Null(Get<Animation>("Truck").playing);
		Assert.Equal(new Vector3(20, 1, 60), Get<NavMeshAgent>("Navigator").destination);
		Game.Play("shoot Driver");
		Assert.Equal(3f, Get<NavMeshAgent>("Navigator").speed);
		Assert.Equal(new Vector3(20, 1, 90), Get<NavMeshAgent>("Navigator").destination);
	}

	[Fact]
	public void EachRooftopFlagSendsTheNextSoldierToHisPostToFire()
	{
		Game.Mission(3);
		Game.Play("click SkipButton", "wait 0.1", "shoot Roof1", "wait 3");
		Assert.Equal(new Vector3(-10, 10, 32), Position("Roof2"));
		Assert.True(Get<enemyfires>("Roof2").enabled);
		Assert.Equal("StandingFire", Get<Animation>("Roof2").playing);
		Assert.True(Vector3.Dot(GameObject.Find("Roof2").transform.forward, new Vector3(10, 0, -32).normalized) > 0.999f);
		Assert.Equal(new Vector3(-5, 10, 40), Position("Roof3"));
		Game.Play("shoot Roof2", "wait 3");
		Assert.Equal(new Vector3(-5, 10, 32), Position("Roof3"));
		Game.Play("shoot Roof3", "shoot Roof5", "wait 3");
		Assert.Equal(new Vector3(10, 10, 32), Position("Roof6"));
		Assert.Equal(new Vector3(0, 10, 40), Position("Roof4"));
		Game.Play("shoot Roof6", "wait 3");
		Assert.Equal(new Vector3(15, 10, 32), Position("Roof7"));
	}

	[Fact]
	public void SquadAdvancesOnItsTimersAndTheFirstAndLastFire()
	{
		Game.Mission(4);
		Game.Play("click SkipButton", "wait 9");
		Assert.Equal(new Vector3(-14, 1, 30), Position("Squad1"));
		Assert.Equal("StandingFire", Get<Animation>("Squad1").playing);
		Assert.True(Get<enemyfires>("Squad1").enabled);
		Assert.True(Position("Squad2").z < 60);
		Assert.Equal(new Vector3(2, 1, 60), Position("Squad5"));
		Game.Play("wait 27");
		Assert.Equal(new Vector3(2, 1, 30), Position("Squad5"));
		Assert.Equal("StandingFire", Get<Animation>("Squad5").playing);
		Assert.False(Get<enemyfires>("Squad5").enabled);
		Game.Play("wait 9");
		Assert.Equal(new Vector3(14, 1, 30), Position("Squad8"));
		Assert.True(Get<enemyfires>("Squad8").enabled);
	}

	[Fact]
	public void ShootersFireOnTheirDelayOnlyWhenTheRayHits()
	{
		Game.Mission(2);
		Game.Play("click SkipButton", "wait 0.1");
		enemyfiring watcher = Get<enemyfiring>("Watcher");
		// Zero accuracy is set 0.1 s in, before the first shot, and the test expects exactly one
		// hit line after the following 2.1 s.
		watcher.accuracy = 0;
		Game.Play("wait 2.1");
		Assert.Single(Host.log, line => line == "Player Hitted");
		// Physics.Raycast skips disabled boxes, so with the player's box off the ray finds nothing
		// and no bullet should be cloned.
		GameObject.Find("Player").GetComponent<BoxCollider>().enabled = false;
		Host.Frame(() => watcher.FireBullet());
		Assert.Null(GameObject.Find("Bullet(Clone)"));
		GameObject.Find("Player").GetComponent<BoxCollider>().enabled = true;
		Host.Frame(() => watcher.FireBullet());
		// Instantiate appends "(Clone)" to the prefab's name; the bullet is expected to start at
		// the watcher's position.
		Assert.Equal(Position("Watcher"), Position("Bullet(Clone)"));
	}

	[Fact]
	public void HitterHidesTheFigureLeavesAPosedRagdollAndSetsItsFlag()
	{
		Game.Mission(4);
		Game.Play("click SkipButton", "wait 0.1", "shoot Guard2");
		// Searched in Host.objects directly because GameObject.Find ignores inactive objects and
		// Guard2 is hidden by the hit.
		GameObject guard = Host.objects.Find(go => go.name == "Guard2");
		Assert.False(guard.active);
		Assert.Null(guard.GetComponent<BoxCollider>());
		Assert.True(Soldier2Moves.soldierDead1);
		Assert.Equal(new Vector3(-18, 1, 70), Position("Ragdoll(Clone)"));
		// The ragdoll root is at y 1, so the spine's world y of 1.4 shows that the pose offset is
		// applied through the Hips and Spine transforms.
		Assert.Equal(new Vector3(-18, 1.4f, 70), GameObject.Find("Ragdoll(Clone)").transform.Find("Hips").Find("Spine").position);
		Game.Play("wait 1");
		// Uses the engine's overloaded ==, which treats a destroyed object as null; the deferred
		// Destroy has taken effect within the second, although the C# reference still exists.
		Assert.True(guard == null);
	}

	[Fact]
	public void WatcherKeepsTurningTowardThePlayer()
	{
		Game.Mission(2);
		Game.Play("click SkipButton", "wait 6");
		Vector3 toPlayer = Position("Player") - Position("Watcher");
		// Height is zeroed so that only the horizontal turn toward the player is compared.
		toPlayer.y = 0;
		Assert.True(Vector3.Dot(GameObject.Find("Watcher").transform.forward, toPlayer.normalized) > 0.999f);
	}

	[Fact]
	public void FlyCameraShootsPausesLooksAndMoves()
	{
		Game.Mission(1);
		// C takes a screenshot, numbered 0 here, and P pauses by setting timeScale to 0 and
		// switching on the fly camera.
		Game.Play("key C", "key P");
		Assert.Contains("Screenshot C:\\Users\\PlayerOne\\Desktop\\Screens\\0.png (size x10)", Host.log);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Get<Camera>("FlyCamera").enabled);
		Assert.Equal(4f, Get<Camera>("FlyCamera").depth);
		Game.Play("mouse 10 0", "key W", "key LeftShift+W", "key LeftControl+W", "key D", "key Q", "key E");
		// Each mouse and key command moves or turns the fly camera; the end position is compared
		// within Near's tolerance.
		Assert.True(Near(new Vector3(4.25f, 5.4f, -7), Position("FlyCamera")));
		Game.Play("key P");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Get<Camera>("FlyCamera").enabled);
	}

	[Fact]
	public void FlyCameraPitchStopsAtNinetyDegrees()
	{
		Game.Mission(1);
		// A pitch of 200 is far past vertical, yet the camera is expected to stop looking straight
		// up rather than flip over.
		Game.Play("mouse 0 200");
		Assert.True(Near(Vector3.up, GameObject.Find("FlyCamera").transform.forward));
		Game.Play("mouse 0 -10");
		Assert.True(Near(Vector3.forward, GameObject.Find("FlyCamera").transform.forward));
	}
}
