/*
 * An empty behaviour that the start scene adds to the scripts holder.
 */
using UnityEngine;

public class BlockerManager : MonoBehaviour {
}
