/*
 * A dictionary of TTF Directory entries keyed by a 32-bit unsigned integer; it adds no members.
 */
using System;
using System.Collections.Generic;

namespace Obmevel.TTF
{
    internal class DirectoryCollection : Dictionary<UInt32, TTF.Directory>
    {
        public DirectoryCollection()
        {
        }
    }
}
