/*
 * Contract for multiplying an elliptic curve point by a BigInteger, with precomputed information
 * passed alongside.
 */
using System;

namespace Org.BouncyCastle.Math.EC.Multiplier
{
    interface ECMultiplier
    {
        ECPoint Multiply(ECPoint p, BigInteger k, PreCompInfo preCompInfo);
    }
}
