/*
 * Swaps a shot soldier for a ragdoll in the same pose and sets Soldier2Moves.soldierDead1; the
 * kill count is not changed here.
 */
using UnityEngine;

public class Hit_Soldier6LvL4 : AS_BulletHiter {

    public GameObject fire;
    GameObject ragdoll;
    public GameObject raggedSoldier;

    Transform maxTransform;

    void Start (){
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
        // Instantiate with a position and rotation gives a root object, so destroying the soldier
        // below leaves the ragdoll in place.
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
            // Find with a plain name looks only at direct children: a ragdoll child named Hips
            // matches only a Hips directly under the soldier.
            Transform srcChild = src.Find(dstChild.name);
            if (srcChild)
            {
                CopyTransformsRecurse(srcChild, dstChild.gameObject);
            }
        }
    }
}
