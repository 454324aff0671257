/*
 * Turns left clicks into hits: a ray from the main camera through the cursor finds the collider,
 * and a hit on a breakable-tagged object while DataCenter.enableBreak is set lowers its ObjectHP
 * health, adds score and spawns effects.
 */
using UnityEngine;

public class TapToBreak : MonoBehaviour {
	public GameObject hitFX;
	public GameObject scoreVFX;
	
	private float lastSpawnTime; // previous spawn time
	private float currentTime;
	private Vector3 hitPt;
	private Vector3 hitPtVFX;
	
	private RaycastHit hit;
	private int hitCounter;
	private float randomNumber; //internal use for random minor value
	
	void Update () {
		var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Input.GetMouseButtonDown (0)) {
			if (Physics.Raycast (ray, out hit, Mathf.Infinity)) {
				randomNumber = Random.Range (-0.9f, 0.30f);
				hitPt = hit.point;
				hitPtVFX.Set (hitPt.x+randomNumber,hitPt.y, -2);
				
				//when the breakable-tagged object being tap-hit
				if (hit.collider.tag == "breakable" && DataCenter.enableBreak == true) {					
					hit.collider.GetComponent<Animation>().Play();
					currentTime = Time.time;
					// Clicks closer together than hitIntervalTime still play the animation but
					// deal no damage; with an interval of 0.2, clicks at 1.0 and 1.1 seconds count
					// once.
					if (currentTime-lastSpawnTime > DataCenter.hitIntervalTime) {
						hitCounter ++; //done hit
						Smash();
						Instantiate(scoreVFX, hitPtVFX, transform.rotation);
						lastSpawnTime = currentTime;
					}
				}
			}
		}
	}
	
	public void Smash () {
		// Reads the hit field from the latest raycast in Update, so calling it from elsewhere acts
		// on that older hit.
		var hp = hit.collider.GetComponent(typeof(ObjectHP)) as ObjectHP;
	
		if (hp == null) {
			print ("no script!");
		} else {
			if (hp.currentHealth > 0) {
				Instantiate(hitFX, hit.point, transform.rotation);
				hp.currentHealth -= DataCenter.damagePoint;
				DataCenter.score += DataCenter.hitScore;
				DataCenter.hitCounter = hitCounter;
			}
			
			//Take last hit position for centering the explosion collider upon object destroyed
			if(hp.currentHealth < 0 || hp.currentHealth == 0)
				DataCenter.hitFinalPt = hitPt;
		}
	}
}
