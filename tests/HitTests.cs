/*
 * Scene tests for the soldier hit scripts, built by hand in an empty scene. The first test poses a
 * ragdoll from a live soldier's hierarchy by matching bone names. The second fires a bullet into a
 * Level 2 soldier. It then follows the kill count, both labels, a static flag and the delayed
 * destruction that the hit sets off.
 */
using UnityEngine;
using Xunit;

public class HitTests
{
	[Fact]
	public void CopyTransformsRecursePosesSameNamedBonesAtEveryDepthAndLeavesTheOthers()
	{
		Game.Start("Empty");
		GameObject soldier = Game.Make("Soldier", null, 3, 1, 5);
		soldier.transform.rotation = Quaternion.Euler(0, 90, 0);
		GameObject spine = Game.Make("Spine", soldier.transform, 3, 2, 5);
		GameObject head = Game.Make("Head", spine.transform, 3, 3, 6);
		head.transform.rotation = Quaternion.Euler(20, 0, 0);
		GameObject ragdoll = Game.Make("Ragdoll", null, 0, 0, 0);
		GameObject ragSpine = Game.Make("Spine", ragdoll.transform, 0, 1, 0);
		GameObject ragHead = Game.Make("Head", ragSpine.transform, 0, 2, 0);
		GameObject rope = Game.Make("Rope", ragdoll.transform, 0, 5, 0);

		// The soldier sits at (3,1,5) and is turned 90 degrees about Y, so each matched ragdoll
		// bone must end up at the soldier bone's world position.
		Hit_SoldiersLvL3.CopyTransformsRecurse(soldier.transform, ragdoll);

		Assert.Equal(new Vector3(3, 1, 5), ragdoll.transform.position);
		Assert.Equal(new Vector3(3, 2, 5), ragSpine.transform.position);
		// The head hangs under a rotated root and has its own rotation, so it is compared within a
		// tolerance rather than exactly.
		Assert.True(Vector3.Distance(new Vector3(3, 3, 6), ragHead.transform.position) < 1e-4f);
		Assert.True(Quaternion.Angle(head.transform.rotation, ragHead.transform.rotation) < 0.01f);
		// Rope has no counterpart in the soldier, so it keeps its local offset (0,5,0) and rides
		// along with the moved root. (3,1,5) plus (0,5,0) gives (3,6,5), and the 90 degree turn
		// about Y leaves that offset unchanged.
		Assert.Equal("(3.0, 6.0, 5.0)", rope.transform.position.ToString());
	}

	[Fact]
	public void Soldier2HitCountsOnBothLabelsSendsSoldier3AndLeavesARagdoll()
	{
		Game.Start("Empty");
		GameObject ragdoll = Host.Prefab(new GameObject("Ragdoll"));
		GameObject bullet = Host.Prefab(new GameObject("Bullet"));
		bullet.AddComponent<AS_Bullet>();
		GameObject soldier = Game.Make("S2", null, 0, 1, 10);
		soldier.AddComponent<BoxCollider>();
		Hit_Soldier2LvL2 hitter = soldier.AddComponent<Hit_Soldier2LvL2>();
		hitter.raggedSoldier = ragdoll;
		hitter.killedLabel = new GameObject("KillLabel").AddComponent<dfLabel>();
		hitter.finalKilled = new GameObject("FinalKillLabel").AddComponent<dfLabel>();
		// Two kills are already counted, so this one hit should show 3 on both labels.
		gamemanager.enemykilled = 2;

		// The bullet starts 10 units from the soldier along Z at the soldier's height, and the
		// single frame that follows is enough for the hit.
		Object.Instantiate(bullet, new Vector3(0, 1, 0), Quaternion.identity);
		Host.Frame(null);

		Assert.Equal("3", hitter.killedLabel.Text);
		Assert.Equal("3", hitter.finalKilled.Text);
		Assert.True(Soldier3Moves.soldierDead2);
		Assert.False(soldier.active);
		Assert.Null(soldier.GetComponent<BoxCollider>());
		// The ragdoll prefab is registered with the host, so the hit leaves an instance carrying
		// the "(Clone)" suffix.
		Assert.NotNull(GameObject.Find("Ragdoll(Clone)"));
		// The soldier object still exists after 0.9 seconds and is gone by 1.1. The overloaded
		// equality makes a destroyed object compare equal to null.
		Host.Run(0.9f);
		Assert.True(soldier != null);
		Host.Run(0.2f);
		Assert.True(soldier == null);
	}
}
