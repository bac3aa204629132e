/*
 * Holds one slider's state as a plain mutable record, with no validation or change notification.
 * Any caller can overwrite any field through its setter. Value and OriValue are stored separately,
 * so they only differ after one of them is set.
 */
using System.Runtime.CompilerServices;

namespace OblaNex
{
	public class ZSilderItem
	{
		private long id;

		private int value;

		/// <summary>
		/// Nothing in this class copies this baseline back into value; only the constructor and the
		/// OriValue setter write it.
		/// </summary>
		private int oriValue;

		private string labelText;

		public long ID
		{
			// NoInlining keeps each accessor as a real call instead of letting the JIT fold it
			// into callers.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.id;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.id = value;
			}
		}

		public int Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.value;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.value = value;
			}
		}

		public int OriValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.oriValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.oriValue = value;
			}
		}

		public string LabelText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.labelText;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.labelText = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ZSilderItem(long id, int val, string labelText)
		{
			this.id = id;
			this.value = val;
			// With val 40, both fields start at 40.
			this.oriValue = val;
			this.labelText = labelText;
		}
	}
}
