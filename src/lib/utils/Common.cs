using UnityEngine;

namespace lib.utils
{
	public static class Common
	{
		/// <summary>
		/// Writes inText to the game's log; every channel goes to the same log.
		/// </summary>
		public static void OutputAppendText(string inText, uint inChannel)
		{
			Debug.Log(inText);
		}
	}
}
