/*
 * Compares certificate identifiers by their bytes, and stores aliases in a table that ignores
 * letter case on lookup while keeping the spelling last stored. CertId gets its bytes either
 * directly or from the subject key identifier of a public key. It hashes and compares by content,
 * so two instances with equal bytes act as one table key. IgnoresCaseHashtable keeps two
 * Hashtables: one maps the invariant-lowercase alias to the spelling last stored, and the other
 * maps that spelling to the value. Every lookup, set and removal passes through the first table to
 * find its key in the second.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Cms;
using Org.BouncyCastle.Asn1.Nist;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Asn1.Utilities;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.IO;
using Org.BouncyCastle.Crypto.Macs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Utilities;
using Org.BouncyCastle.Utilities.Collections;
using Org.BouncyCastle.Utilities.Encoders;
using Org.BouncyCastle.Utilities.IO;
using Org.BouncyCastle.X509;

namespace Org.BouncyCastle.Pkcs
{
    public partial class Pkcs12Store
    {
        internal partial class CertId
        {
            internal CertId(
                AsymmetricKeyParameter pubKey)
            {
                // The id is the key identifier of the subject key identifier built from the key,
                // so two CertIds made from the same public key hold equal bytes.
                id = CreateSubjectKeyID(pubKey).GetKeyIdentifier();
            }

            internal CertId(
                byte[] id)
            {
                this.id = id;
            }

            internal byte[] Id
            {
                get { return id; }
            }

            public override int GetHashCode()
            {
                // The hash is taken over the array's contents, matching Equals below, so a CertId
                // rebuilt from a copy of the same bytes finds the same table entry.
                return Arrays.GetHashCode(id);
            }

            public override bool Equals(Object obj)
            {
                if (obj == this)
                    return true;

                CertId cId = obj as CertId;

                if (cId == null)
                {
                    return false;
                }

                // Equality is by byte content, not by array reference. An object that is not a
                // CertId is never equal.
                return Arrays.AreEqual(id, cId.id);
            }
        }

        private partial class IgnoresCaseHashtable : IEnumerable
        {
            public IEnumerator GetEnumerator()
            {
                // Enumeration, Keys and Values come straight from the table keyed by stored
                // spelling, so callers see aliases as they were last set, not lowercased.
                return orig.GetEnumerator();
            }

            public ICollection Keys
            {
                get { return orig.Keys; }
            }

            /// <summary>
            /// Returns the removed value, or null when no alias matches in any casing. Both tables
            /// lose the entry, so they stay in step.
            /// </summary>
            public object Remove(string alias)
            {
                // The invariant culture keeps the folding the same whatever the current culture
                // is. A null alias throws here.
                string lower = alias.ToLower(CultureInfo.InvariantCulture);
                string k = (string)keys[lower];
                if (k == null)
                    return null;

                keys.Remove(lower);

                Object o = orig[k];
                orig.Remove(k);
                return o;
            }

            public object this[string alias]
            {
                get
                {
                    string lower = alias.ToLower(CultureInfo.InvariantCulture);

                    string k = (string) keys[lower];
                    if (k == null)
                        return null;

                    return orig[k];
                }
                set
                {
                    // Setting an existing alias under a new spelling first drops the old spelling.
                    // For example, storing "Key" and then "KEY" leaves one entry, under "KEY",
                    // holding the second value.
                    string lower = alias.ToLower(CultureInfo.InvariantCulture);

                    string k = (string) keys[lower];
                    if (k != null)
                        orig.Remove(k);

                    keys[lower] = alias;
                    orig[alias] = value;
                }
            }

            public ICollection Values
            {
                get { return orig.Values; }
            }

            public IgnoresCaseHashtable()
            {
                orig = new Hashtable();
                keys = new Hashtable();
            }
        }
    }
}
