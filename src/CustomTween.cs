/*
 * Wraps iTween calls: each method packs its arguments into the Hashtable of named options iTween
 * reads, then picks the iTween call by a type string and returns whether that string was
 * recognised. Each tween ignores the time scale, so it runs on real time. Its completion method is
 * invoked by name on a target GameObject, by default this component's own object, where
 * OnCompleteTween is an empty handler.
 */
using UnityEngine;
using System.Collections;

public class CustomTween : MonoBehaviour {
	
	/// <summary>
	/// objToTween must be supplied by the caller; x, y and z mean a position, a scale or a rotation
	/// depending on which case runs. An unknown tweenType still starts a MoveTo with the same table
	/// but returns false, so callers can tell the fallback happened.
	/// </summary>
	internal bool CustomTweenType(string tweenType="MoveTo", GameObject objToTween=null, float customX=1, float customY=1, float customZ=0.01f, float customTime=1, iTween.EaseType easeType=iTween.EaseType.linear, bool isLocal=false, string OnCompleteMethod ="OnCompleteTween", GameObject onCompleteTarget=null, int onCompleteParam = 0, float customTweenDelay=0, string customTweenName=""){
		
		Hashtable hashTable = new Hashtable();
		hashTable.Add("x", customX);
		hashTable.Add("y", customY);
		hashTable.Add("z", customZ);
		hashTable.Add("time", customTime);
		hashTable.Add("ignoretimescale", true);
		hashTable.Add("delay", customTweenDelay);
		hashTable.Add("name", customTweenName);
		hashTable.Add("easetype", easeType);
		hashTable.Add("islocal", isLocal);
		hashTable.Add("oncomplete", OnCompleteMethod);
		hashTable.Add("oncompleteparams", onCompleteParam);
		// A null onCompleteTarget sends the completion call, with onCompleteParam, to this
		// component's GameObject.
		if(onCompleteTarget == null)
			hashTable.Add("oncompletetarget", gameObject);
		else
			hashTable.Add("oncompletetarget", onCompleteTarget);
		
		switch (tweenType){
		case "MoveTo": 
			iTween.MoveTo(objToTween, hashTable);
			return true;
		case "ScaleTo":
			iTween.ScaleTo(objToTween, hashTable);
			return true;
		case "MoveFrom":	
			iTween.MoveFrom(objToTween, hashTable);
			return true;
		case "ScaleFrom":
			iTween.ScaleFrom(objToTween, hashTable);
			return true;
		case "RotateTo":	
			iTween.RotateTo(objToTween, hashTable);
			return true;
		case "RotateFrom":
			iTween.RotateFrom(objToTween, hashTable);
			return true;
		case "RotateBy":
			iTween.RotateBy(objToTween, hashTable);
			return true;
		default: 
			iTween.MoveTo(objToTween, hashTable);
			return false;
		}
	}

	/// <summary>
	/// customPath must not be null; the completion call always goes to this component's GameObject.
	/// </summary>
	internal void CustomMoveTo(Vector3[] customPath, GameObject objToTween=null, float customTime=1, string easeType="linear", string OnCompleteMethod ="OnCompleteTween"){

		Hashtable hashTable = new Hashtable();
		// The point of a one-element array goes under "position"; any longer array goes under "path".
		if (customPath.Length == 1) {
			hashTable.Add ("position", customPath[0]);		
		}
		else {
			hashTable.Add ("path", customPath);	
		}
		hashTable.Add("time", customTime);
		hashTable.Add("ignoretimescale", true);
		hashTable.Add("easetype", easeType);
		hashTable.Add("oncomplete", OnCompleteMethod);
		hashTable.Add("oncompletetarget", gameObject);
		iTween.MoveTo(objToTween, hashTable);
	}
	
	/// <summary>
	/// Unlike CustomTweenType, an unrecognised tweenType starts no tween at all and just returns
	/// false.
	/// </summary>
	internal bool CustomFadeType(string tweenType = "FadeTo", GameObject objToTween = null, float customAlpha=1, float customTime=1, string easeType="linear", string OnCompleteMethod ="OnCompleteTween", float customTweenDelay = 0, string customTweenName=""){
		
		Hashtable hashTable = new Hashtable();
		hashTable.Add("alpha", customAlpha);
		hashTable.Add("time", customTime);
		hashTable.Add("ignoretimescale", true);
		hashTable.Add("delay", customTweenDelay);
		hashTable.Add("name", customTweenName);
		hashTable.Add("easetype", easeType);
		hashTable.Add("oncomplete", OnCompleteMethod);
		hashTable.Add("oncompletetarget", gameObject);
		
		switch (tweenType){
		case "FadeTo": 
			iTween.FadeTo(objToTween, hashTable);
			return true;
		case "FadeFrom":	
			iTween.FadeFrom(objToTween, hashTable);
			return true;
		default: 
			return false;
		}
	}
	
	/// <summary>
	/// There is no delay parameter, so the delay is always 0.05 seconds. An unrecognised tweenType
	/// falls back to ColorTo and returns false.
	/// </summary>
	internal bool CustomColorTween(Color customColor, string tweenType="ColorTo", GameObject objToTween=null, float customTime=1, string easeType="linear", string OnCompleteMethod ="OnCompleteColorTween", string name=""){
		
		Hashtable hashTable = new Hashtable();
		hashTable.Add("color", customColor);
		hashTable.Add("time", customTime);
		hashTable.Add("delay", 0.05f);//fix to complete method bug
		hashTable.Add("ignoretimescale", true);
		hashTable.Add("easetype", easeType);
		hashTable.Add("oncomplete", OnCompleteMethod);
		hashTable.Add("oncompletetarget", gameObject);
		hashTable.Add("name", name);
		
		switch (tweenType){
		case "ColorTo": 
			iTween.ColorTo(objToTween, hashTable);
			return true;
		case "ColorFrom":
			iTween.ColorFrom(objToTween, hashTable);
			return true;
		default: 
			iTween.ColorTo(objToTween, hashTable);
			return false;
		}
	}
	
	/// <summary>
	/// Default handler, matched by name from the oncomplete strings above; it receives the
	/// oncompleteparams value and ignores it.
	/// </summary>
	private void OnCompleteTween(int param)
	{
	}
}
