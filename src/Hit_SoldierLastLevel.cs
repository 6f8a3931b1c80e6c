/*
 * Counts a kill and ragdolls a shot soldier. OnHit raises gamemanager.enemykilled and shows it on
 * both labels. It then swaps the soldier for a ragdoll copied pose for pose.
 */
using UnityEngine;

public class Hit_SoldierLastLevel : AS_BulletHiter
{

    public GameObject fire;
    GameObject ragdoll;
    public GameObject raggedSoldier;

    /// <summary>
    /// Static, so one counter is shared by every instance; Start sets it to zero for each instance
    /// that starts.
    /// </summary>
    public static int hitCounter;
    public dfLabel finalKilledLabel;
    public dfLabel killedLabel;
    Transform maxTransform;
    public dfPanel PassedPanel;

    void Start()
    {
        hitCounter = 0;
        Time.timeScale = 1.0f;
        // Shows the shared kill count at level start.
        killedLabel.Text = gamemanager.enemykilled.ToString();

    }

    void Update()
    {

    }

    public override void OnHit(RaycastHit hit, AS_Bullet bullet)
    {
        // Each hit adds one: 3 kills become 4 on both the HUD and the final-screen label.
        gamemanager.enemykilled += 1;
        killedLabel.Text = gamemanager.enemykilled.ToString();
        finalKilledLabel.Text = gamemanager.enemykilled.ToString();

        base.OnHit(hit, bullet);
        Destroy(this.gameObject.GetComponent<BoxCollider>());
        GameObject ragdoll = Instantiate(raggedSoldier, this.transform.position, this.transform.rotation) as GameObject;
        CopyTransformsRecurse(this.transform, ragdoll);
        Destroy(this.gameObject, 1f);
        this.gameObject.SetActive(false);

    }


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
