/*
 * Shows a window hosting a Page at startup, builds the sign-in control, and passes the identity
 * from a completed authentication to that Page.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Live.Core;
using Microsoft.Live.Messenger.UI;

namespace MessengerSample
{
	public partial class App : Application
	{
		private SignInControl signInControl;

		public App()
		{
			this.Startup += this.Application_Startup;

			InitializeComponent();
		}

		private void Application_Startup( object sender, StartupEventArgs e )
		{
			// Set the UI
			this.MainWindow = new Window { Content = new Page() };
			this.MainWindow.Show();

			// Construct the Sign In control
			signInControl = new SignInControl( @"signInControl", "http://www.contoso.com/MessengerSample/privacy.html", "http://www.contoso.com/MessengerSample/channel.html" );

			// listen for the authentication completed event
			signInControl.AuthenticationCompleted += OnAuthenticationCompleted;
		}

		/// <summary>
		/// Casts MainWindow.Content to Page, so the window set up in Application_Startup must still
		/// hold that Page when authentication completes.
		/// </summary>
		private void OnAuthenticationCompleted( object sender, AuthenticationCompletedEventArgs e )
		{
			( ( Page ) MainWindow.Content ).SetIdentity( e.Identity );
		}
	}
}
