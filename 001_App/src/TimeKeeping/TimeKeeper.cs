using System;
using System.Runtime.CompilerServices;

namespace TimeKeeping
{
internal partial class TimeKeeper
{

		/// <summary>
		/// Starts at 0, so the first check measures from midnight.
		/// </summary>
		private int lastSeconds;
			[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string FormatTimestamp() => (string)CombineValues(LookupValue(0x50CCC), GetNow().ToString((string)LookupValue(0x50CDA)));

			[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string NowDateText() => GetNow().ToString((string)LookupValue(0x50CE4));

			[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string NowTimeText() => GetNow().ToString((string)LookupValue(0x50CFC));

			[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static string NowLongTimeText() => GetNow().ToString((string)LookupValue(0x50D10));

			[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int SecondsOfDay()
		{
			checked
			{
				// Reads the clock three times, so a call crossing a second or minute boundary can
				// mix fields. Example: 13:05:09 gives 13*3600+5*60+9 = 47109; the result stays
				// within 0..86399.
				return GetNow().Hour * 3600 + GetNow().Minute * 60 + GetNow().Second;
			}
		}

			[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool IsIntervalExceeded(int seconds)
		{
			int current = 0;
			if (!IsDisabled())
			{
				current = CurrentSecondsOfDay();
			}
			// Absolute difference, so a wrap past midnight (last 86390, now 5) counts as 86385
			// elapsed.
			int elapsed = AbsoluteValue(current - lastSeconds);
			// A gap equal to the limit is not exceeded. lastSeconds moves only on true, so time
			// runs from the last successful check.
			if (elapsed <= seconds)
			{
				return false;
			}
			lastSeconds = current;
			return true;
		}

				[MethodImpl(MethodImplOptions.NoInlining)]
		public TimeKeeper()
		{
			InitializeRuntime();
		}

			[MethodImpl(MethodImplOptions.NoInlining)]
		static TimeKeeper()
        {
			InitializeStatics();
        }


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LookupValue(int key) => Resources.ResourceLookup.GetString(key);

			[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetNow() => DateTime.Now;

			[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CombineValues(object first, object second) => ValueComparison.TextFileHelper.FormatText(first, second);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsAvailable() => true;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsDisabled() => false;

				[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CurrentSecondsOfDay() => SecondsOfDay();


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AbsoluteValue(int value) => Math.Abs(value);


			[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime() => Bootstrap4.EntryStub.DoNothing();

				[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeStatics() => Startup5.StaticInitializer.Initialize();
	}
}
