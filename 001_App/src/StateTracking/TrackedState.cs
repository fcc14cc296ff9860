/*
 * Keeps one TrackedState per owner object in a shared Hashtable keyed by that owner.
 * GetOrCreateState builds the table on first use, then returns the stored state for a known key or
 * creates, registers and returns a new one. The static constructor calls the resource loader and
 * Initialize before setting the defaults: a 0.001 threshold, a 0.02 ratio and a null table.
 */
using System.Collections;
namespace StateTracking
{
	using System.Runtime.CompilerServices;

	internal partial class TrackedState
	{
		internal static bool IsTracingEnabled;

		internal static bool IsInitialized;

		internal static double MinThreshold;

		internal static double DefaultRatio;

		internal static object StateTable;

		internal object Owner;

		internal double Offset;

		internal double Scale;

		internal double Ratio;

		internal object Label;

		internal object Tag;

		internal object Key;

		internal object Name;

		internal double Limit;

		internal double Capacity;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TrackedState()
		{
			Initialize();
			if (ShouldProceed())
			{
				Owner = "";
			}
			Name = "";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static TrackedState GetOrCreateState(object c)
		{
			// The static constructor leaves the table null, so the first call creates it here.
			if (StateTable == null)
			{
				if (!ShouldProceed())
				{
					return null;
				}
				StateTable = new Hashtable();
			}
			// A repeated key returns the stored instance, so each owner maps to exactly one state.
			if (ContainsState(StateTable, c))
			{
				return (TrackedState)GetState(StateTable, c);
			}
			TrackedState state = new TrackedState();
			// This replaces the empty-string Owner set by the constructor with the key itself.
			state.Owner = c;
			state.Scale = state.Offset = 0d;
			AddState(StateTable, c, state);
			return state;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TrackedState()
		{
			FlushPending();
			Initialize();
			if (!ShouldSkip())
			{
				IsTracingEnabled = false;
			}
			IsInitialized = false;
			MinThreshold = 0.001;
			DefaultRatio = 0.02;
			StateTable = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
			Bootstrap2.Loader2.DoNothing();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ShouldProceed()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ShouldSkip()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ContainsState(object c, object d)
		{
			return ((Hashtable)c).ContainsKey(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetState(object c, object d)
		{
			return ((Hashtable)c)[d];
		}

		/// <summary>
		/// Hashtable.Add throws on a duplicate key, so GetOrCreateState checks ContainsState before
		/// adding.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddState(object c, object d, object e)
		{
			((Hashtable)c).Add(d, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void FlushPending()
		{
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}
	}
}
