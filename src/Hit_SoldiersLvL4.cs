/*
 * Replaces a shot soldier with a ragdoll in the same pose; no flag or kill count is changed.
 */
using UnityEngine;

public class Hit_SoldiersLvL4 : AS_BulletHiter {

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

        base.OnHit(hit, bullet);
        // Destroying the collider stops this soldier from being hit again. That removal lands at
        // frame end, while the deactivation below is immediate.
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

        // Each ragdoll child is matched by name among src's direct children, and a match recurses
        // one level deeper.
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
