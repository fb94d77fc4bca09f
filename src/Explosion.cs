/*
 * Trigger under a parent object: when a Player-tagged collider enters, it shoves that collider's
 * parent rigidbody, applies damage through CarController, and spawns an Explosions prefab by enum
 * name at the parent's position.
 */
using UnityEngine;

public class Explosion : MonoBehaviour {

	public enum explosionType {Explosion_Fire, Explosion_Dirt};

	bool isHit;
	public int maxHits;
	int realHits;
	public float carDamange;

	public explosionType explosion;

	void Start () {
		realHits = maxHits;
	}

	public void ObjectHit(){
		maxHits--;
		if(maxHits <= 0){
			collider.enabled = false;
		}
	}

	public void StartExplosion(){
		realHits--;
		if(realHits <= 0){
			Debug.Log("start explosion");
			GameObject explosionGo = Instantiate(Resources.Load("Explosions/" + explosion.ToString())) as GameObject;
			explosionGo.transform.position = gameObject.transform.parent.position;
		}
	}

	void OnTriggerEnter (Collider other) {
		if (other.tag == "Player") {
			collider.enabled = false;
			// Forcing the count to 1 makes the StartExplosion call below drop it to 0 and spawn
			// the effect at once.
			realHits = 1;
			
			other.collider.transform.parent.rigidbody.AddExplosionForce(1000000.0f, other.collider.gameObject.transform.position, 10.0f,6f);
			other.collider.transform.parent.gameObject.GetComponent<CarController>().ApplyDamage(carDamange);
			StartExplosion();

			CarController.currentDamage += other.collider.name;
		}
	}
}
