// Stand-in for iTween (outside code): the static calls CustomTween makes. Each call adds a tween
// component that carries the object's position, scale, rotation or TextMesh colour to its target
// over "time" after "delay" (linear, whatever the easetype), then sends "oncomplete".
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInExpo, easeOutExpo }

	private Hashtable args;

	private string property;

	private Vector3[] points;

	private Color[] colors;

	private float elapsed;

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, "position", false); }
	public static void MoveFrom(GameObject target, Hashtable args) { Launch(target, args, "position", true); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, "scale", false); }
	public static void ScaleFrom(GameObject target, Hashtable args) { Launch(target, args, "scale", true); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, "rotation", false); }
	public static void RotateFrom(GameObject target, Hashtable args) { Launch(target, args, "rotation", true); }
	public static void RotateBy(GameObject target, Hashtable args) { Launch(target, args, "rotation by", false); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, args, "color", false); }
	public static void FadeFrom(GameObject target, Hashtable args) { Launch(target, args, "color", true); }
	public static void ColorTo(GameObject target, Hashtable args) { Launch(target, args, "color", false); }
	public static void ColorFrom(GameObject target, Hashtable args) { Launch(target, args, "color", true); }

	/// <summary>
	/// The given values are the target, or for the From calls the start, from which the object
	/// goes back to where it is now.
	/// </summary>
	private static void Launch(GameObject target, Hashtable args, string property, bool from)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.property = property;
		if (property == "color")
		{
			Color current = target.GetComponent<TextMesh>().color;
			Color given = args.Contains("color") ? (Color)args["color"] : current;
			given.a = args.Contains("alpha") ? (float)args["alpha"] : given.a;
			tween.colors = from ? new Color[] { given, current } : new Color[] { current, given };
		}
		else
		{
			Vector3 current = tween.Value;
			// In this stub RotateBy adds x, y and z as degrees; iTween multiplies them by 360,
			// taking them as full turns.
			Vector3 given = args.Contains("position") ? (Vector3)args["position"] : property == "rotation by" ? current + new Vector3(Arg(args, "x", 0f), Arg(args, "y", 0f), Arg(args, "z", 0f)) : new Vector3(Arg(args, "x", current.x), Arg(args, "y", current.y), Arg(args, "z", current.z));
			// A path here runs in straight segments of equal time; iTween follows a curve through
			// the points.
			tween.points = args.Contains("path") ? new Vector3[] { current }.Concat((Vector3[])args["path"]).ToArray() : from ? new Vector3[] { given, current } : new Vector3[] { current, given };
		}
		tween.Apply(0f);
	}

	private static T Arg<T>(Hashtable args, string key, T defaultValue)
	{
		return args.Contains(key) ? (T)args[key] : defaultValue;
	}

	private Vector3 Value
	{
		get { return property == "scale" ? transform.localScale : property.StartsWith("rotation") ? transform.eulerAngles : Arg(args, "islocal", false) ? transform.localPosition : transform.position; }
		set
		{
			if (property == "scale")
				transform.localScale = value;
			else if (property.StartsWith("rotation"))
				transform.eulerAngles = value;
			else if (Arg(args, "islocal", false))
				transform.localPosition = value;
			else
				transform.position = value;
		}
	}

	private void Apply(float t)
	{
		if (colors != null)
		{
			GetComponent<TextMesh>().color = Color.Lerp(colors[0], colors[1], t);
			return;
		}
		float along = t * (points.Length - 1);
		int i = Mathf.Min((int)along, points.Length - 2);
		Value = Vector3.Lerp(points[i], points[i + 1], along - i);
	}

	private void Update()
	{
		elapsed += Arg(args, "ignoretimescale", false) ? Time.unscaledDeltaTime : Time.deltaTime;
		float time = Arg(args, "time", 1f);
		float t = Mathf.Clamp(time > 0f ? (elapsed - Arg(args, "delay", 0f)) / time : 1f, 0f, 1f);
		Apply(t);
		if (t >= 1f)
		{
			enabled = false;
			Destroy(this);
			if (args.Contains("oncomplete"))
			{
				Arg(args, "oncompletetarget", gameObject).SendMessage((string)args["oncomplete"], args["oncompleteparams"]);
			}
		}
	}
}
