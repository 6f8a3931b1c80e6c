using UnityEngine;

public class Hit_Soldier2LvL2 : AS_BulletHiter {

	public GameObject raggedSoldier;
	public static int hitCount;

	public dfLabel killedLabel;
	public dfLabel finalKilled;

	/// <summary>
	/// Counts the kill on the HUD and mission-passed labels and sends the next rooftop soldier to
	/// his post, then swaps this soldier for a ragdoll in the same pose.
	/// </summary>
	public override void OnHit(RaycastHit hit, AS_Bullet bullet)
	{
		gamemanager.enemykilled += 1;
		killedLabel.Text = gamemanager.enemykilled.ToString();
		finalKilled.Text = gamemanager.enemykilled.ToString();
		// Tells Soldier3Moves that this soldier is down.
		Soldier3Moves.soldierDead2 = true;

		base.OnHit(hit, bullet);
		// The collider goes first so that no second bullet counts this soldier again.
		Destroy(this.gameObject.GetComponent<BoxCollider>());
		GameObject ragdoll = Instantiate(raggedSoldier, this.transform.position, this.transform.rotation) as GameObject;
		Hit_Soldier5LvL2.CopyTransformsRecurse(this.transform, ragdoll);
		Destroy(this.gameObject, 1f);
		this.gameObject.SetActive(false);
	}
}
