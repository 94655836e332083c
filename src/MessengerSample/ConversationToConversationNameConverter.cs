using System;
using System.Globalization;
using System.Windows.Data;
using Microsoft.Live.Messenger;

namespace MessengerSample
{
	public class ConversationToConversationNameConverter : IValueConverter
	{
		public object Convert( object value, Type targetType, object parameter, CultureInfo culture )
		{
			// A null value passes this cast but then fails at Count, and any other type throws
			// here.
			IMAddressCollection roster = ( IMAddressCollection ) value;

			// If there are only two people in the conversation, assume it is a 1x1
			if ( roster.Count == 2 )
			{
				foreach ( IMAddress member in roster )
				{
					// Skip over our user's record
					if ( !member.IsUser )
					{
						// In most cases you just want the DisplayName, but sometimes
						// the record does not exist locally, so we have to use the
						// address text.
						string name = member.Presence.DisplayName;
						if ( !String.IsNullOrEmpty( name ) )
						{
							return name;
						}
						else
						{
							return member.Address;
						}
					}
				}
			}

			// Reached for any roster size other than two, including zero, and also when both of
			// two members report IsUser.
			return "Multiparty";
		}

		public object ConvertBack( object value, Type targetType, object parameter, CultureInfo culture )
		{
			throw new NotSupportedException();
		}
	}
}
