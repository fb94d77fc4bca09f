/*
 * On creation it plays the explode sound, switches on all its children, pushes every rigidbody
 * found within radius away from its position with an upward modifier of 6, and destroys itself
 * after two seconds.
 */
using UnityEngine;

public class ExplosionBlast : MonoBehaviour {
	public int force = 3;
	public int radius = 10;
	
	void Start () {
		ProjectReferences.SoundManagerRef.AddFxSound(ProjectReferences.SoundManagerRef.Explode, 1f, false);
		for(int i=0;i<transform.childCount;i++){
			transform.GetChild(i).gameObject.SetActive(true);
		}
        Vector3 pos = transform.position;
        Collider[] hits = Physics.OverlapSphere(pos, radius);
        foreach (Collider hit in hits) {
            if (hit.rigidbody)
                hit.rigidbody.AddExplosionForce(force, pos, radius, 6.0F);
        }
        
		Destroy(gameObject, 2f);
    }
}
