// Stand-in for the Facebook SDK (a sign-in service): no network. Init answers at once, Login signs
// in unless the host has set loginError, and Feed answers with a post made from its arguments.
namespace Facebook
{
	public delegate void InitDelegate();

	public delegate void HideUnityDelegate(bool isGameShown);

	public delegate void FacebookDelegate(FBResult result);

	public class FBResult
	{
		public string Error { get; private set; }

		public string Text { get; private set; }

		public FBResult(string text, string error)
		{
			Text = text;
			Error = error;
		}
	}

	public static class FB
	{
		public static string loginError;

		public static bool IsLoggedIn { get; private set; }

		public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity, string authResponse)
		{
			onInitComplete();
		}

		public static void Login(string scope, FacebookDelegate callback)
		{
			IsLoggedIn = loginError == null;
			callback(new FBResult(IsLoggedIn ? "logged in: " + scope : string.Empty, loginError));
		}

		public static void Feed(string toId, string link, string linkName, string linkCaption, string linkDescription, string picture, string mediaSource, string actionName, string actionLink, string reference, object properties, FacebookDelegate callback)
		{
			callback(new FBResult(string.Join("\n", linkName, linkCaption, linkDescription, link, picture), null));
		}
	}
}
