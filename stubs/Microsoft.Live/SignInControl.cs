// Stand-in for the sign-in control of the closed Windows Live Messenger Library, the sign-in page that the host web page showed.
// It shows nothing and reaches no URL: it signs the Windows user in.
using System;
using System.Threading;
using Microsoft.Live.Core;

namespace Microsoft.Live.Messenger.UI
{
	public class SignInControl
	{
		/// <summary>
		/// Unlike the library, arguments go unused.
		/// </summary>
		public SignInControl( string id, string privacyUrl, string channelUrl )
		{
			// Complete once, on this thread, after the caller has subscribed
			SynchronizationContext.Current.Post( state => AuthenticationCompleted?.Invoke( this, new AuthenticationCompletedEventArgs( new Identity( Environment.UserName ) ) ), null );
		}

		public event EventHandler<AuthenticationCompletedEventArgs> AuthenticationCompleted;
	}
}
