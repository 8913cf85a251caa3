// Stand-in for the Facebook and Google Play Games sign-in: it asks for no account and answers every sign-in with Answer.
public static class SignInService
{
	// "ok", "cancel" or "fail".
	public static string Answer = "ok";
}
