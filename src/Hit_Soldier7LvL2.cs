/*
 * Replaces a shot soldier with a ragdoll posed like it; it sets no death flag and leaves the kill
 * count alone.
 */
using UnityEngine;

public class Hit_Soldier7LvL2 : AS_BulletHiter {

    public GameObject fire;
    GameObject ragdoll;
    public GameObject raggedSoldier;

    Transform maxTransform;
	void Start (){
		// Puts time back to normal speed for this scene.
		Time.timeScale = 1.0f;

		
	}
	
	void Update () {



     
}

    public override void OnHit(RaycastHit hit, AS_Bullet bullet)
    {
        base.OnHit(hit, bullet);
        // The collider goes before the swap. SetActive(false) then hides the soldier at once,
        // while Destroy waits one second.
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
