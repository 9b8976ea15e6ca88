// Stand-in for the FPS kit's weapon component: only whether the player carries the weapon.
using UnityEngine;

public class WeaponBehavior : MonoBehaviour {
	public bool haveWeapon;
}
