using System;
using System.Collections;
using System.Collections.Generic;

namespace Obmevel.Utils
{
    /// <summary>
    /// Defines character buffer
    /// </summary>
    internal partial class CharBuffer : IEnumerable<char>
    {
        /// <summary>
        /// Backed buffer
        /// </summary>
        private char[] _buffer;
        /// <summary>
        /// Current count of characters
        /// </summary>
        private int _count;
        /// <summary>
        /// Max size of the buffer.
        /// </summary>
        private int _capacity;

        /// <summary>
        /// Creates an instance of the buffer
        /// </summary>
        public CharBuffer() : this(10)
        {
        }

        /// <summary>
        /// Creates an instance of the buffer with initial capacity
        /// </summary>
        /// <param name="capacity">Initial capacity</param>
        public CharBuffer(int capacity)
        {
            _capacity = capacity;
            _buffer = new char[capacity];
        }

        /// <summary>
        /// Creates an instance of the buffer with initial buffer
        /// </summary>
        /// <param name="buffer">Initial buffer</param>
        public CharBuffer(char[] buffer)
        {
            _capacity = buffer.Length;
            
            if (_capacity > 0)
            {
                // Copy array
                _buffer = new char[_capacity];
                _count = _capacity;
                Array.Copy(buffer, _buffer, _count);
            }
            else
            {
                _capacity = 10;
                _buffer = new char[_capacity];
            }
        }

        /// <summary>
        /// Gets common count of the buffer's element
        /// </summary>
        public int Count
        {
            get
            {
                return _count;
            }
        }

        IEnumerator<char> IEnumerable<char>.GetEnumerator()
        {
            return new Enumerator(_buffer, _count);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new Enumerator(_buffer, _count);
        }

        public char this[int index] 
        {
            get
            {
                return _buffer[index];
            }

            set
            {
                _buffer[index] = value;
            }
        }

        /// <summary>
        /// Grows the common buffer
        /// </summary>
        private void Grow()
        {
            _capacity <<= 2;
            char[] tempBuffer = new char[_capacity];
            Array.Copy(_buffer, tempBuffer, _count);
            _buffer = tempBuffer;
        }

        /// <summary>
        /// Converts the value of a character buffer to its equivalent string representation.
        /// </summary>
        /// <returns>A string representation of the value of the current character buffer</returns>
        public override string ToString()
        {
            return new string(_buffer, 0, _count);
        }

        /// <summary>
        /// Adds character to character buffer
        /// </summary>
        /// <param name="ch">Character to add</param>
        public void Add(char ch)
        {
            if (_count >= _capacity)
                Grow();

            _buffer[_count] = ch;
            ++_count;
        }

        /// <summary>
        /// Adds string to character buffer
        /// </summary>
        /// <param name="buffer">String to add</param>
        public void Add(string buffer)
        {
            while (_count + buffer.Length > _capacity)
                Grow();

            foreach (char ch in buffer)
            {
                _buffer[_count] = ch;
                ++_count;
            }
        }

        /// <summary>
        /// Removes all elements from the character buffer
        /// </summary>
        public void Clear()
        {
            _count = 0;
        }
    }
}
