/*
 * An empty behaviour; it adds nothing to the object it sits on.
 */
using UnityEngine;

public class LoadingScript : MonoBehaviour {
}
