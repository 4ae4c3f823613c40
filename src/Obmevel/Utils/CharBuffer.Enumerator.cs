/*
 * Enumerates the first count characters of a CharBuffer's backing array, so slots past count are
 * never visited. The enumerator starts before the first element, and MoveNext must be called
 * before Current is read.
 */
using System;
using System.Collections.Generic;

namespace Obmevel.Utils
{
    internal partial class CharBuffer : IEnumerable<char>
    {
        private partial class Enumerator : IEnumerator<char>
        {
            private char[] _buffer;
            private int _count;
            private int _index;

            public Enumerator (char[] buffer, int count)
            {
                _buffer = buffer;
                _count = count;
                // Starting at -1 puts the enumerator before the first element. With a count of 3,
                // MoveNext returns true three times (indexes 0, 1 and 2) and false from the fourth
                // call on.
                _index = -1;
            }
#region IEnumerator<T> members

            char IEnumerator<char>.Current
            {
                // Current reads the array at the current index with no check of its own, so
                // reading it before the first MoveNext or after Dispose throws.
                get { return _buffer[_index]; }
            }

#endregion IEnumerator<T> members

#region IEnumerator members

            object System.Collections.IEnumerator.Current
            {
                get { return _buffer[_index]; }
            }

#endregion IEnumerator members

#region IDisposable members

            public void Dispose ()
            {
                _buffer = null;
            }

#endregion IDisposable members

            public void Reset ()
            {
                // Rewinds to before the first element, so the next MoveNext starts again at index
                // 0.
                _index = -1;
            }

            public bool MoveNext ()
            {
                _index++;

                if (_index < _count)
                {
                    return true;
                }

                return false;
            }
        }
    }
}
