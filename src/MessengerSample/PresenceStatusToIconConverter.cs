using System;
using System.Globalization;
using System.Windows.Data;

namespace MessengerSample
{
	public class PresenceStatusToIconConverter : IValueConverter
	{
		public object Convert( object value, Type targetType, object parameter, CultureInfo culture )
		{
			Microsoft.Live.Messenger.PresenceStatus presence = Microsoft.Live.Messenger.PresenceStatus.Offline;
			if ( value is Microsoft.Live.Messenger.PresenceStatus )
			{
				presence = ( Microsoft.Live.Messenger.PresenceStatus ) value;
			}

			switch ( presence )
			{
				case Microsoft.Live.Messenger.PresenceStatus.Online:
					return "Assets/Online.png";

				case Microsoft.Live.Messenger.PresenceStatus.Away:
				case Microsoft.Live.Messenger.PresenceStatus.Idle:
				case Microsoft.Live.Messenger.PresenceStatus.Left:
				case Microsoft.Live.Messenger.PresenceStatus.BeRightBack:
					return "Assets/Away.png";

				case Microsoft.Live.Messenger.PresenceStatus.Busy:
				case Microsoft.Live.Messenger.PresenceStatus.OnThePhone:
					return "Assets/Busy.png";
			}

			return "Assets/Offline.png";
		}

		public object ConvertBack( object value, Type targetType, object parameter, CultureInfo culture )
		{
			throw new NotSupportedException();
		}
	}
}
