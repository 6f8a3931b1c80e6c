/*
 * Holds only the static enemykilled count that SoldierCounter checks against each mission's
 * target.
 */
using UnityEngine;

public class gamemanager : MonoBehaviour
{
	public static int enemykilled;

}
