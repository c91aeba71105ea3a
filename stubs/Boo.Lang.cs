// Stand-in for the pieces of the Boo runtime (Boo.Lang, Boo.Lang.Runtime) that the game's scripts, compiled
// from Boo, still use: Hash, the generator base classes and the runtime's equality operator. Written from their
// callers.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Boo.Lang
{
	public class Hash : Hashtable
	{
	}

	public abstract class GenericGenerator<T> : IEnumerable<T>
	{
		public abstract IEnumerator<T> GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	/// <summary>A generator's state machine: MoveNext switches on _state, Yield stores the state to resume at.</summary>
	public abstract class GenericGeneratorEnumerator<T> : IEnumerator<T>
	{
		protected int _state;

		protected T _current;

		public T Current => _current;

		object IEnumerator.Current => _current;

		public abstract bool MoveNext();

		protected bool Yield(int state, T value)
		{
			_state = state;
			_current = value;
			return true;
		}

		protected bool YieldDefault(int state) => Yield(state, default);

		public void Reset() => throw new NotSupportedException();

		public void Dispose()
		{
		}
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static bool EqualityOperator(object lhs, object rhs) => Equals(lhs, rhs);
	}
}
