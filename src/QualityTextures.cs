/*
 * Holds the sprites shown for each quality level index.
 */
using UnityEngine;

public class QualityTextures : MonoBehaviour
{
	public Sprite[] textures;
}
