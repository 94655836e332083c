/*
 * Maps a presence status to the path of an icon image for data binding.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Microsoft.Live.Messenger;

namespace MessengerSample
{
	public class PresenceStatusToIconConverter : IValueConverter
	{
		public object Convert( object value, Type targetType, object parameter, CultureInfo culture )
		{
			PresenceStatus presence = PresenceStatus.Offline;
			// A value that is not a PresenceStatus, such as null, is treated as Offline.
			if ( value is PresenceStatus )
			{
				presence = ( PresenceStatus ) value;
			}

			switch ( presence )
			{
				case PresenceStatus.Online:
					return "Assets/Online.png";

				case PresenceStatus.Away:
				case PresenceStatus.Idle:
				case PresenceStatus.Left:
				case PresenceStatus.BeRightBack:
					return "Assets/Away.png";

				case PresenceStatus.Busy:
				case PresenceStatus.OnThePhone:
					return "Assets/Busy.png";
			}

			// Offline and every status without a case above fall through to the offline icon.
			return "Assets/Offline.png";
		}

		public object ConvertBack( object value, Type targetType, object parameter, CultureInfo culture )
		{
			throw new NotSupportedException();
		}
	}
}
