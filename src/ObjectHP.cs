using UnityEngine;

public class ObjectHP : MonoBehaviour {
	public GameObject ragdoll;
	public GameObject explosionCollider;
	public GameObject deadFX;
	
	public float currentHealth = 100;
    /// <summary>
    /// Holds the starting health.
    /// </summary>
    private float maxHP;

	void Start () {
		maxHP = currentHealth;
		
		// The hit animation plays once per tap and is stopped at start so it does not run before
		// the first hit.
		GetComponent<Animation>().wrapMode = WrapMode.Once;
        GetComponent<Animation>().Stop();
	}
	
	void Update () {
		// The last ObjectHP to update sets the shared HP shown on the HUD.
		DataCenter.updateHP = currentHealth;
		// Health can go below zero, since damage is subtracted without a floor.
		if (currentHealth <= 0) {
			Instantiate ( ragdoll, transform.position, transform.rotation);
			GameObject collider = Instantiate (explosionCollider, DataCenter.hitFinalPt, transform.rotation) as GameObject;

			//Remove the healthy object
			Destroy (gameObject); 
			// The collider lasts only 0.05 s, long enough to push the ragdoll pieces.
			Destroy (collider, 0.05f); //remove collider just after 0.05 secs.
			
			//Inform player when he has destroyed the object
			DataCenter.allDestroyed = true;
		}
    }
}
