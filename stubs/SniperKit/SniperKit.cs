// Stand-in of the sniper kit (not its code): the bullet that casts its ray and tells what it hit,
// the hit receiver the game's Hit_* scripts extend, the gun the host fires and the scope.
using UnityEngine;

public class AS_BulletHiter : MonoBehaviour
{
	/// <summary>
	/// Hit effects are art: the base does nothing.
	/// </summary>
	public virtual void OnHit(RaycastHit hit, AS_Bullet bullet)
	{
	}
}

public class AS_Bullet : MonoBehaviour
{
	/// <summary>
	/// Casts a ray along the bullet's forward, tells every hit receiver of the object hit, then
	/// removes the bullet.
	/// </summary>
	void Start()
	{
		RaycastHit hit;
		if (Physics.Raycast(transform.position, transform.forward, out hit))
			foreach (Component c in hit.collider.gameObject.components.ToArray())
				if (c is AS_BulletHiter)
					((AS_BulletHiter)c).OnHit(hit, this);
		Destroy(gameObject);
	}
}

public class Gun : MonoBehaviour
{
	public static bool hasShot;
	public GameObject bullet;

	/// <summary>
	/// The fire action: spawns the bullet at the gun, facing where the gun faces.
	/// </summary>
	public void Shoot()
	{
		hasShot = true;
		Instantiate(bullet, transform.position, transform.rotation);
	}
}

public class GunHanddle : MonoBehaviour
{
	public bool zoomed;

	/// <summary>
	/// Toggles the scope between zoomed and not.
	/// </summary>
	public void Zoom()
	{
		zoomed = !zoomed;
	}
}
