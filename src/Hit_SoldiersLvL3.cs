/*
 * Replaces a shot soldier with a ragdoll posed like it, without setting flags or counting kills.
 */
using UnityEngine;

public class Hit_SoldiersLvL3 : AS_BulletHiter {

    public GameObject fire;
    GameObject ragdoll;
    public GameObject raggedSoldier;

    Transform maxTransform;
    void Start(){
        // Restores normal game speed on scene start.
        Time.timeScale = 1.0f;


    }

    void Update()
    {


    }

    public override void OnHit(RaycastHit hit, AS_Bullet bullet)
    {

        base.OnHit(hit, bullet);
        // The ragdoll is spawned and posed from this transform first. Only then is the soldier
        // hidden and queued for destruction one second later.
        Destroy(this.gameObject.GetComponent<BoxCollider>());
        GameObject ragdoll = Instantiate(raggedSoldier, this.transform.position, this.transform.rotation) as GameObject;
        CopyTransformsRecurse(this.transform, ragdoll);
        Destroy(this.gameObject, 1f);
        this.gameObject.SetActive(false);

    }


	/// <summary>
	/// Recurses through dst's children only, so extra soldier bones are ignored.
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
