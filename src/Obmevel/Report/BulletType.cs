/*
 * List bullet kinds: circle or square shapes, or numbering in decimal, letters or Roman numerals.
 */
using System;

namespace Obmevel.Report
{
    public enum BulletType
    {
        Circle,
        Square,
        Decimal,
        SmallLetters,
        BigLetters,
        SmallRoman,
        BigRoman
    }
}
