/*
 * Displays one conversation: Initialize stores it and binds the control to it, and the send button
 * posts the typed text as a TextMessage.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Live.Messenger;

namespace MessengerSample
{
	public partial class ConversationWindow : UserControl
	{
		private Conversation conversation;

		public ConversationWindow()
		{
			InitializeComponent();
		}

		public void Initialize( Conversation conversation )
		{
			this.conversation = conversation;

			// Add the binding
			this.DataContext = this.conversation;
		}

		public Conversation Conversation
		{
			get
			{
				return conversation;
			}
		}

		/// <summary>
		/// Requires Initialize to have run, since conversation is otherwise null.
		/// </summary>
		private void SendButton_Click( object sender, RoutedEventArgs e )
		{
			conversation.SendMessage( new TextMessage( MessageTextBox.Text ) );

			// Clear the message box
			MessageTextBox.Text = "";
		}
	}
}
