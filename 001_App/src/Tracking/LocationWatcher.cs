/*
 * Caches a toolbar location read from application settings and reports changes to an integer
 * value, either by logging it with random numbers or by invoking a stored handler. CurrentLocation
 * rereads the setting whenever the cache holds -1, and forces a reread on every sixth access.
 * NotifyChanged chooses its branch from the cached location field, which only CurrentLocation
 * fills.
 */
using System;
using ProcessAutomation;
using ToolbarSettings;
using swtoolbar.Properties;

namespace Tracking
{
	internal partial class LocationWatcher
	{
		private int location = -1;

		private int attempts;

		private int value;

		private object closeHandlers;

		private int CurrentLocation
		{
			get
			{
				// On the sixth access the cache is cleared, so the setting is read again.
				attempts++;
				if (attempts > 5)
				{
					attempts = 0;
					location = -1;
				}
				if (location == -1)
				{
					try
					{
						ToolbarLocationManager toolbarLocationManager = new ToolbarLocationManager();
						// Its result is not used; an exception here skips the settings read and
						// leaves location at -1.
						CheckReady(toolbarLocationManager);
						location = GetLocation(GetSettings());
					}
					catch
					{
					}
				}
				return location;
			}
		}

		internal int Value
		{
			get
			{
				return value;
			}
			set
			{
				if (value != this.value)
				{
					this.value = value;
					NotifyChanged();
				}
				// The stored value returns to 0, so setting 0 never notifies, while setting 4
				// twice notifies both times.
				this.value = 0;
			}
		}

		private void NotifyChanged()
		{
			if (location == 2)
			{
				Random random = new Random();
				int count = Value;
				LogMessage(count.ToString());
				// Value still holds the new value here, so setting 3 logs "3" and then three
				// random numbers.
				for (int i = 0; i < Value; i++)
				{
					int number = NextRandom(random);
					LogMessage(number.ToString());
				}
				return;
			}
			if (closeHandlers != null)
			{
				// The handler receives the new value as sender and null event args.
				RaiseChanged(closeHandlers, Value, null);
			}
		}

		internal static bool CheckReady(object c)
		{
			return ((ToolbarLocationManager)c).ValidateToolbarState();
		}

		internal static object GetSettings()
		{
			return global::swtoolbar.Properties.Settings.Default;
		}

		internal static int GetLocation(object c)
		{
			return ((global::swtoolbar.Properties.Settings)c).location;
		}

		internal static object CombineHandlers(object c, object d)
		{
			return Delegate.Combine((Delegate)c, (Delegate)d);
		}

		internal static object RemoveHandler(object c, object d)
		{
			return Delegate.Remove((Delegate)c, (Delegate)d);
		}

		internal static void LogMessage(object c)
		{
			WindowAutomator.lonYaExjBAB(c);
		}

		internal static int NextRandom(object c)
		{
			return ((Random)c).Next();
		}

		internal static void RaiseChanged(object handler, object sender, object args)
		{
			((CloseHandler)handler)(sender, (EventArgs)args);
		}
	}
}
