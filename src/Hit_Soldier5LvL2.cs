/*
 * Turns a shot soldier into a ragdoll and counts the kill. OnHit raises gamemanager.enemykilled
 * and writes it to both labels. It then sets Soldier6Moves.soldierDead5 and replaces the soldier
 * with a ragdoll posed to match it.
 */
using UnityEngine;

public class Hit_Soldier5LvL2 : AS_BulletHiter {

    public GameObject fire;
    GameObject ragdoll;
    public GameObject raggedSoldier;

    public GunHanddle gunhandle;
    bool flag = false;

	public dfPanel MissionPassedPanel;
	public dfPanel HUDPanel;

    public dfLabel killedLabel;
	public dfLabel finalKilled;

	Transform maxTransform;

	void Start (){
		Time.timeScale = 1.0f;
		// Shows the shared kill count as the level starts.
		killedLabel.Text = gamemanager.enemykilled.ToString();

	}
	
	void Update () {



     
}

    public override void OnHit(RaycastHit hit, AS_Bullet bullet)
    {   
        gamemanager.enemykilled += 1;
		killedLabel.Text = gamemanager.enemykilled.ToString();
		finalKilled.Text = gamemanager.enemykilled.ToString();
        Soldier6Moves.soldierDead5 = true;


        base.OnHit(hit, bullet);
        Destroy(this.gameObject.GetComponent<BoxCollider>());
        GameObject ragdoll = Instantiate(raggedSoldier, this.transform.position, this.transform.rotation) as GameObject;
        CopyTransformsRecurse(this.transform, ragdoll);
        Destroy(this.gameObject, 1f);
        this.gameObject.SetActive(false);

    }


    /// <summary>
    /// Sets dst's world pose to src's. It then pairs each direct child of dst with src's direct
    /// child of the same name, and unmatched children keep their prefab pose.
    /// </summary>
    public static void CopyTransformsRecurse(Transform src, GameObject dst)
    {
        dst.transform.position = src.position;
        dst.transform.rotation = src.rotation;

        foreach (Transform dstChild in dst.transform)
        {
            Transform srcChild = src.Find(dstChild.name);
            if (srcChild)
            {
                CopyTransformsRecurse(srcChild, dstChild.gameObject);
            }
        }
    }
}
