// Stand-in for Microsoft.Live.Messenger of the closed Windows Live Messenger Library: contacts, addresses and conversations.
using System.Collections.ObjectModel;

namespace Microsoft.Live.Messenger
{
	public enum PresenceStatus
	{
		Offline,
		Online,
		Away,
		Idle,
		Left,
		BeRightBack,
		Busy,
		OnThePhone
	}

	public class Presence
	{
		public string DisplayName { get; internal set; }

		public PresenceStatus Status { get; internal set; }
	}

	public class IMAddress
	{
		public string Address { get; internal set; }

		public bool IsUser { get; internal set; }

		public Presence Presence { get; internal set; }
	}

	public class IMAddressCollection : Collection<IMAddress>
	{
	}

	public class Contact
	{
		public IMAddress CurrentAddress { get; internal set; }
	}

	public class TextMessage
	{
		public TextMessage( string text )
		{
			Text = text;
		}

		public string Text { get; }
	}

	public class Conversation
	{
		public IMAddressCollection Roster { get; } = new IMAddressCollection();

		public ObservableCollection<TextMessage> History { get; } = new ObservableCollection<TextMessage>();

		public void SendMessage( TextMessage message )
		{
			// This stub only appends the message to this conversation's History and delivers it to
			// no other address, whereas the library sent it through the Messenger service.
			History.Add( message );
		}
	}

	public class ConversationCollection : Collection<Conversation>
	{
		private IMAddress userAddress;

		internal ConversationCollection( IMAddress userAddress )
		{
			this.userAddress = userAddress;
		}

		public Conversation Create( IMAddress address )
		{
			// Every conversation holds the user and one address: return the one open with this address
			foreach ( Conversation conversation in this )
			{
				if ( conversation.Roster.Contains( address ) )
				{
					return conversation;
				}
			}

			Conversation created = new Conversation();
			created.Roster.Add( userAddress );
			created.Roster.Add( address );
			Add( created );
			return created;
		}
	}
}
