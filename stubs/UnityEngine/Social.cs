// Stand-in for the platform's game service (Game Center / Play Games), a sign-in service: the local
// user signs in, progress is kept per achievement id, and a report before sign-in fails.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class LocalUser
	{
		public bool authenticated;

		public void Authenticate(Action<bool> callback)
		{
			authenticated = true;
			callback(true);
		}
	}

	public static class Social
	{
		public static readonly LocalUser localUser = new LocalUser();
		public static readonly Dictionary<string, double> progress = new Dictionary<string, double>();

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (localUser.authenticated)
				Social.progress[achievementID] = progress;
			callback(localUser.authenticated);
		}
	}
}
