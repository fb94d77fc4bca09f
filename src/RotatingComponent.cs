/*
 * Caches the background, text labels and icon holder of one level slot and offers setters for its
 * ammo, health, time and level-number texts. MakeReferences must run before any setter or
 * GetLevelName.
 */
using UnityEngine;

public class RotatingComponent : MonoBehaviour
{
	public GameObject bgRef;

	public TextMesh amoRef;

	public TextMesh healthRef;

	public TextMesh timeRef;

	public TextMesh levelNumberRef;

	public GameObject iconHolderRef;

	/// <summary>
	/// Keeps MakeReferences from looking up children again, so initialColor stays the time label's
	/// first color.
	/// </summary>
	private bool referenceDone;

	private Color initialColor;

	private void Start()
	{
	}

	public void setBg()
	{
	}

	public void MakeReferences()
	{
		if (!this.referenceDone)
		{
			this.bgRef = this.gameObject.transform.FindChild("Slot").gameObject;
			this.amoRef = this.gameObject.transform.FindChild("Text_Level_Ammo").gameObject.GetComponent<TextMesh>();
			this.healthRef = this.gameObject.transform.FindChild("Text_Level_Health").gameObject.GetComponent<TextMesh>();
			this.timeRef = this.gameObject.transform.FindChild("Text_Level_Time").gameObject.GetComponent<TextMesh>();
			this.levelNumberRef = this.gameObject.transform.FindChild("Text_Level_Unlocked").gameObject.GetComponent<TextMesh>();
			this.iconHolderRef = this.gameObject.transform.FindChild("IconHolder").gameObject;
			this.initialColor = this.timeRef.color;
			this.referenceDone = true;
		}
	}

	public void setAmo(string text)
	{
		this.amoRef.text = text;
	}

	public void setHealth(string text)
	{
		this.healthRef.text = text;
	}

	public void setTime(string text, Color color)
	{
		// Magenta is a sentinel meaning restore the time label's original color, not a color to
		// show.
		if (color == Color.magenta)
		{
			this.timeRef.color = this.initialColor;
		}
		else
		{
			this.timeRef.color = color;
		}
		this.timeRef.text = text;
	}

	public void setUnlock(string text)
	{
		this.levelNumberRef.text = text;
	}

	public int GetLevelName()
	{
		int levelNumber;
		// Returns 0 when the label text is not a plain integer, since TryParse sets its out value
		// to 0 on failure.
		int.TryParse(this.levelNumberRef.text, out levelNumber);
		return levelNumber;
	}

	public void DeactivateItems(bool status)
	{
		Debug.Log(this.iconHolderRef.transform.parent.name + " " + status);
		this.iconHolderRef.SetActive(status);
	}

	public void SetActiveState(bool active)
	{
		// Toggles each direct child, not this object itself.
		for (int i = 0; i < base.transform.childCount; i++)
		{
			base.transform.GetChild(i).gameObject.SetActive(active);
		}
	}
}
