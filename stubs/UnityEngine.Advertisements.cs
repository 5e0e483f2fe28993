// A plain stand-in for Unity Ads: a test ad is ready once initialized, and showing it prints a line.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool initialized;

		public static void Initialize (string gameId, bool testMode)
		{
			Console.WriteLine ("Advertisement.Initialize " + gameId);
			initialized = true;
		}

		/// <summary>
		/// True once initialized here; Unity Ads also needs a loaded ad.
		/// </summary>
		public static bool IsReady ()
		{
			return initialized;
		}

		public static void Show ()
		{
			Console.WriteLine ("Advertisement.Show");
		}
	}
}
