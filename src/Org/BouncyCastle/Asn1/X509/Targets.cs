/*
 * Wraps an ASN.1 sequence of Target values. GetInstance accepts an existing Targets or a raw
 * sequence, the array constructor encodes targets as a DER sequence, and ToAsn1Object returns that
 * sequence unchanged.
 */
using System;

namespace Org.BouncyCastle.Asn1.X509
{
	public partial class Targets
		: Asn1Encodable
	{
		public static Targets GetInstance(
			object obj)
		{
			if (obj is Targets)
			{
				return (Targets) obj;
			}
			if (obj is Asn1Sequence)
			{
				return new Targets((Asn1Sequence) obj);
			}

			throw new ArgumentException(
				"unknown object in factory: " + obj.GetType().Name,
				"obj");
		}

		private Targets(
			Asn1Sequence targets)
		{
			this.targets = targets;
		}

		public Targets(
			Target[] targets)
		{
			this.targets = new DerSequence(targets);
		}

		/// <summary>
		/// Builds a fresh array on each call, converting every element through Target.GetInstance.
		/// </summary>
		public virtual Target[] GetTargets()
		{
			Target[] result = new Target[targets.Count];

			for (int i = 0; i < targets.Count; ++i)
			{
				result[i] = Target.GetInstance(targets[i]);
			}

			return result;
		}

		public override Asn1Object ToAsn1Object()
		{
			return targets;
		}
	}
}
