/*
 * Holds the constructor of RomanDigit, which pairs a Roman numeral character with its numeric
 * value and a flag for placing it before a larger digit.
 */
using iTextSharp.text.factories;

namespace iTextSharp.text.factories 
{
    /// <summary>
    /// A Roman Number Factory.
    /// </summary>
    public partial class RomanNumberFactory {
        
        //////////////////////////////////////////////////////////////////////
        // nested classes
        
        /// <summary>
        /// private inner class that represents a roman digit.
        /// </summary>
        internal partial class RomanDigit 
        {

            /// <summary>
            /// Constructs a roman digit.
            /// </summary>
            /// <param name="digit">the character that represents a digit</param>
            /// <param name="value">the value of the digit</param>
            /// <param name="pre">true if the digit has to be put in front</param>
            internal RomanDigit(char digit, int value, bool pre) {
                // All three fields are set only here. Nothing in this code changes them
                // afterwards.
                this.digit = digit;
                this.value = value;
                this.pre = pre;
            }
        }

}
}
