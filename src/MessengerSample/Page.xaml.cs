using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Live.Core;
using Microsoft.Live.Messenger;

namespace MessengerSample
{
	public partial class Page : UserControl
	{
		private List<ConversationWindow> convWindows = new List<ConversationWindow>();
		private User user;

		public Page()
		{
			InitializeComponent();
		}

		public void SetIdentity( Identity identity )
		{
			// Construct the User instance
			user = new User( identity );
			user.SignedOutRemotely += new SignedOutRemotelyEventHandler( OnSignedOutRemotely );

			// Assign our contact list as the DataSource
			ContactList.DataContext = user;

			// Ask the object model to connect the user to Messenger
			user.SignIn();
		}

		private void OnSignedOutRemotely( object sender, SignedOutRemotelyEventArgs e )
		{
			// Remove references to data since the user signed out
			ContactList.DataContext = null;
			foreach ( ConversationWindow window in convWindows )
			{
				window.DataContext = null;
				LayoutRoot.Children.Remove( window );
			}
			// Cleared after the loop, because removing from convWindows while enumerating it would
			// throw.
			convWindows.Clear();
		}

		private void OnContactSelected( object sender, System.Windows.Input.MouseButtonEventArgs e )
		{
			// Check that the e.Source that contains the visual that was clicked is a FrameworkElement
			System.Diagnostics.Debug.Assert( e.Source is FrameworkElement );

			// Get the visual and make sure it is the item template we created for the ListBox items.
			FrameworkElement visual = e.Source as FrameworkElement; 

			// Get the contact of the item that was clicked and start a conversation
			if ( visual != null )
			{
				Contact contact = visual.DataContext as Contact;
				// Clicks on elements not bound to a Contact are ignored.
				if ( contact == null )
				{
					return;
				}

				// Called on every click, before the duplicate check, so it runs even when a window
				// for this conversation already exists.
				Conversation conv = user.Conversations.Create( contact.CurrentAddress );

				// See if we already have a conversation window for this conversation
				foreach ( ConversationWindow window in convWindows )
				{
					// Only one-to-one conversations are reused; once the roster grows past two,
					// another click opens a second window for the same Conversation.
					if ( conv == window.Conversation
						&& window.Conversation.Roster.Count == 2 )
					{
						return;
					}
				}

				// Open a conversation window for this conversation
				ConversationWindow convWindow = new ConversationWindow();
				convWindow.Initialize( conv );

				convWindows.Add( convWindow );

				LayoutRoot.Children.Add( convWindow );
			}
		}
	}
}
