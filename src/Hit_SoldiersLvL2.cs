/*
 * Records a kill and ragdolls a shot soldier. OnHit sets Soldier2Moves.soldierDead1, raises
 * gamemanager.enemykilled and mirrors it to both labels. It then swaps the soldier for a ragdoll
 * posed like it. LevelPassedEvents zeroes hitCount on a level 2 restart.
 */
using UnityEngine;

public class Hit_SoldiersLvL2 : AS_BulletHiter
{

    public GameObject fire;
    GameObject ragdoll;
    public GameObject raggedSoldier;

    public GunHanddle gunhandle;
    public static int hitCount;
    bool flag = false;

    public dfLabel finalKilledLabel;
    public static int level2Soldiers;


    public dfLabel killedlabel;
    Transform maxTransform;
    public dfPanel MissionPassedPanel;
    public dfPanel HUDPanel;

    void Start()
    {
        Time.timeScale = 1.0f;
		// Shows the kill count as the level starts; it is zero when the level is entered from the
		// level buttons.
		killedlabel.Text = gamemanager.enemykilled.ToString ();

    }

    void Update()
    {


    }

    public override void OnHit(RaycastHit hit, AS_Bullet bullet)
    {   
        Soldier2Moves.soldierDead1 = true;
        gamemanager.enemykilled += 1;
        killedlabel.Text = gamemanager.enemykilled.ToString();
        finalKilledLabel.Text = gamemanager.enemykilled.ToString();
        base.OnHit(hit, bullet);
        Destroy(this.gameObject.GetComponent<BoxCollider>());
        GameObject ragdoll = Instantiate(raggedSoldier, this.transform.position, this.transform.rotation) as GameObject;
        CopyTransformsRecurse(this.transform, ragdoll);
        Destroy(this.gameObject, 1f);
        this.gameObject.SetActive(false);

    }


    /// <summary>
    /// Copies world position and rotation down through matching names. A ragdoll bone with no
    /// same-named soldier child keeps its prefab pose.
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
