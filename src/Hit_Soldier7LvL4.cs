/*
 * Replaces a shot soldier with a ragdoll posed like it, and sets Soldier2Moves.soldierDead1 before
 * any other step.
 */
using UnityEngine;

public class Hit_Soldier7LvL4 : AS_BulletHiter {

    public GameObject fire;
    GameObject ragdoll;
    public GameObject raggedSoldier;

    Transform maxTransform;

    void Start(){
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
        // Copies the world pose bone by bone, so the ragdoll starts where the soldier stood rather
        // than in its prefab pose.
        CopyTransformsRecurse(this.transform, ragdoll);
        Destroy(this.gameObject, 1f);
        this.gameObject.SetActive(false);

    }


    /// <summary>
    /// Depth-first over the ragdoll, copying position and rotation only, not scale.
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
