// Stand-in for Microsoft.Live.Core of the closed Windows Live Messenger Library: the identity that signing in gives.
using System;

namespace Microsoft.Live.Core
{
	public class Identity
	{
		public Identity( string name )
		{
			Name = name;
		}

		public string Name { get; }
	}

	public class AuthenticationCompletedEventArgs : EventArgs
	{
		public AuthenticationCompletedEventArgs( Identity identity )
		{
			Identity = identity;
		}

		public Identity Identity { get; }
	}
}
