// Stand-in for the signed-in user of the closed Windows Live Messenger Library, doing in this process what its service did:
// the contacts come from AddressBook.txt beside the program, and the address's one place is a file in the temp folder.
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading;
using Microsoft.Live.Core;

namespace Microsoft.Live.Messenger
{
	public delegate void SignedOutRemotelyEventHandler( object sender, SignedOutRemotelyEventArgs e );

	public class SignedOutRemotelyEventArgs : EventArgs
	{
	}

	public class User
	{
		private IMAddress address;
		private FileSystemWatcher placeWatcher;

		public User( Identity identity )
		{
			address = new IMAddress { Address = identity.Name, IsUser = true, Presence = new Presence { DisplayName = identity.Name, Status = PresenceStatus.Online } };
			Conversations = new ConversationCollection( address );
		}

		public ObservableCollection<Contact> Contacts { get; } = new ObservableCollection<Contact>();

		public ConversationCollection Conversations { get; }

		public event SignedOutRemotelyEventHandler SignedOutRemotely;

		public void SignIn()
		{
			// Each line of the address book: address, display name, presence status
			foreach ( string line in File.ReadAllLines( Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "AddressBook.txt" ) ) )
			{
				string[] fields = line.Split( '\t' );
				Presence presence = new Presence { DisplayName = fields[ 1 ], Status = ( PresenceStatus ) Enum.Parse( typeof( PresenceStatus ), fields[ 2 ] ) };
				Contacts.Add( new Contact { CurrentAddress = new IMAddress { Address = fields[ 0 ], Presence = presence } } );
			}

			// Take the address's place: the place file holds its latest sign-in, which a later copy overwrites
			string place = Path.Combine( Path.GetTempPath(), "Messenger." + address.Address );
			string signIn = Guid.NewGuid().ToString();
			File.WriteAllText( place, signIn );

			SynchronizationContext context = SynchronizationContext.Current;
			placeWatcher = new FileSystemWatcher( Path.GetDirectoryName( place ), Path.GetFileName( place ) );
			placeWatcher.Changed += ( sender, e ) => context.Post( state => OnPlaceChanged( place, signIn ), null );
			placeWatcher.EnableRaisingEvents = true;
		}

		private void OnPlaceChanged( string place, string signIn )
		{
			string latest;
			using ( StreamReader reader = new StreamReader( new FileStream( place, FileMode.Open, FileAccess.Read, FileShare.ReadWrite ) ) )
			{
				latest = reader.ReadToEnd();
			}

			// An empty file is a sign-in still being written
			if ( placeWatcher.EnableRaisingEvents && latest.Length > 0 && latest != signIn )
			{
				placeWatcher.EnableRaisingEvents = false;
				SignedOutRemotely?.Invoke( this, new SignedOutRemotelyEventArgs() );
			}
		}
	}
}
