/*
 * Swaps a shot soldier for a ragdoll in the same pose and sets Soldier7Moves.soldierDead6, without
 * changing the kill count.
 */
using UnityEngine;

public class Hit_Soldier6LvL2 : AS_BulletHiter {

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
        Soldier7Moves.soldierDead6 = true;
        base.OnHit(hit, bullet);
        // Removing the collider and deactivating at once stop further bullets from hitting this
        // soldier before the delayed destroy.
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

        // Recursion walks the ragdoll's hierarchy; a bone path is copied only while every name
        // along it matches the soldier's.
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
