/*
 * Posts a fixed feed story through the Facebook SDK, chaining steps by callback: ShareOnFacebook
 * starts at init, feed or login depending on state, init completion goes on to feed or login, and
 * a successful login goes on to feed. Results are only appended to lastResponse and, on success,
 * logged as a GA event.
 */
using UnityEngine;
using Facebook;


public class FbShare : MonoBehaviour {
	public string ApiQuery = string.Empty;
	private string lastResponse = "null";
	
	public static string KeyHash = "a";
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void ShareOnFacebook(){

		// The init flag is kept on ProjectReferences, so later calls skip straight to feed or
		// login.
		if(ProjectReferences.fbIsInit == false){
			CallFBInit();
		}
		else if(FB.IsLoggedIn){
			CallFBFeed();
		}
		else{
			CallFBLogin();
		}
		// Logged on every call, before any of the callback steps have finished.
		GA.API.Design.NewEvent("ShareFacebook:Start");
	}
	
	private void CallFBInit()
	{
		FB.Init( OnInitComplete, OnHideUnity ,null);
	}
	
	private void OnInitComplete()
	{
		Debug.Log("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
		lastResponse += "FB.Init completed: Is user logged in? " + FB.IsLoggedIn;
		ProjectReferences.fbIsInit = true;
		if(FB.IsLoggedIn){
			CallFBFeed();
		}
		else{
			CallFBLogin();
		}
	}

	
	private void OnHideUnity(bool isGameShown)
	{
		Debug.Log("Is game showing? " + isGameShown);
	}

	private void CallFBLogin()
	{
		FB.Login("email,publish_actions", LoginCallback);
		lastResponse += "Call fb login";
	}
	
	private void LoginCallback(FBResult result)
	{
		// Any non-null Error, even an empty one, stops the chain here.
		if (result.Error != null)
			lastResponse +=  "Error Response:\n" + result.Error;
		else{
			lastResponse += "Login was successful!";
			CallFBFeed();
		}
	}
	
	private void CallFBFeed()
	{
		lastResponse += "Call fb feed";
		FB.Feed(
			string.Empty,
			"https://play.google.com/store/apps/details?id=com.thealmerel.gettothechopper",
			"Get To The Chopper", 
			"Download Get To The Chopper on Google Play for Free", 
			"Get now the realistic 3d truck game and share the fun with your friends, as you challenge them to get to the chopper before you get there. ",
			"http://www.studio.example/mobile-games/get-to-the-chopper/icons/get-to-the-chopper-200x210.png", 
			string.Empty, 
			string.Empty, 
			string.Empty, 
			string.Empty,
			null,
			this.Callback);
	}

	void Callback(FBResult result)
	{
		if (!string.IsNullOrEmpty(result.Error)){
			lastResponse +=  "Error Response:\n" + result.Error;
		}
		else if (!ApiQuery.Contains("/picture"))
		{
			lastResponse +=  "Success Response:\n" + result.Text;
			GA.API.Design.NewEvent("ShareFacebook:Success");
		}
		else
		{
			lastResponse += "Success Response:\n";
			GA.API.Design.NewEvent("ShareFacebook:Success");
		}
	}
}
