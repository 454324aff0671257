/*
 * Destroys its game object destroyTimer seconds after Start runs.
 */
using UnityEngine;
 
public class Destory : MonoBehaviour {
 
	public float destroyTimer = 3.0f;
	void Start () {
		Destroy(gameObject, destroyTimer);
	}
}
