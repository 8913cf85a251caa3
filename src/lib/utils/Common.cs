using UnityEngine;

namespace lib.utils
{
	public static class Common
	{
		// Writes inText to the game's log; every channel is the same log.
		public static void OutputAppendText(string inText, uint inChannel)
		{
			Debug.Log(inText);
		}
	}
}
