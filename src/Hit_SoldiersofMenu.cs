/*
 * Handles hits on level 1 soldiers. OnHit adds one to gamemanager.enemykilled and shows it on the
 * HUD and final labels. It then swaps the soldier for a ragdoll posed like it. The static
 * soldiersKilled is zeroed in Start, and LevelPassedEvents zeroes it on a level 1 restart.
 */
using UnityEngine;

public class Hit_SoldiersofMenu : AS_BulletHiter
{

    public GameObject fire;
    GameObject ragdoll;
    public GameObject raggedSoldier;
    public static int soldiersKilled;
    public GunHanddle gunhandle;
    bool flag = false;
    public dfLabel killedNumber;
    public dfPanel HUDPanel;
    public dfPanel MissionPassedPanel;
    public dfLabel finalKilled;
	public dfLabel finalTime;
    Transform maxTransform;

    void Start()
    {
        soldiersKilled = 0;
        // Resets the global game speed, which outlives the previous scene.
        Time.timeScale = 1.0f;
        killedNumber.Text = gamemanager.enemykilled.ToString();
    }

    void Update()
    {

    }

    public override void OnHit(RaycastHit hit, AS_Bullet bullet)
    {
        gamemanager.enemykilled += 1;
        // Both labels get the same total, such as 1 after the first kill of a freshly started
        // level.
        killedNumber.Text = gamemanager.enemykilled.ToString();
        finalKilled.Text = gamemanager.enemykilled.ToString();

        base.OnHit(hit, bullet);
        Destroy(this.gameObject.GetComponent<BoxCollider>());
        GameObject ragdoll = Instantiate(raggedSoldier, this.transform.position, this.transform.rotation) as GameObject;
        CopyTransformsRecurse(this.transform, ragdoll);
        // The soldier is hidden now and gone after a second.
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
