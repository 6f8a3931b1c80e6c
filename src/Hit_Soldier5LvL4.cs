/*
 * Swaps a shot soldier for a ragdoll in the same pose and sets Soldier2Moves.soldierDead1; it
 * leaves the kill count untouched.
 */
using UnityEngine;

public class Hit_Soldier5LvL4 : AS_BulletHiter {

    public GameObject fire;
    GameObject ragdoll;
    public GameObject raggedSoldier;

    Transform maxTransform;

    void Start (){
        // Resets the global game speed, which persists across scene loads.
        Time.timeScale = 1.0f;
        

    }

    void Update()
    {


    }

    public override void OnHit(RaycastHit hit, AS_Bullet bullet)
    {
        Soldier2Moves.soldierDead1 = true;
        base.OnHit(hit, bullet);
        Destroy(this.gameObject.GetComponent<BoxCollider>());
        GameObject ragdoll = Instantiate(raggedSoldier, this.transform.position, this.transform.rotation) as GameObject;
        CopyTransformsRecurse(this.transform, ragdoll);
        // The soldier is hidden now and destroyed after one second. The ragdoll clone is not its
        // child, so it remains.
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
