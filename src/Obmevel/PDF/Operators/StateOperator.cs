/*
 * Writes the PDF graphics-state operators q, Q, gs and cm to the inherited writer, only while the
 * operator is active; each write clears the empty flag.
 */
using Obmevel.Graphics;

namespace Obmevel.PDF.Operators
{
	internal class StateOperator:Operator
	{
		public StateOperator(Document document):base(document)
		{
		}

		/// <summary>
		/// Each q must be matched by a later Restore, because PDF requires balanced q/Q pairs.
		/// </summary>
		public void Save()
		{
			if (_active==true)
			{
				_writer.Write("q ");
				_writer.Write((byte)10);
				_empty=false;
			}
		}

		public void Restore()
		{
			if (_active==true)
			{
				_writer.Write("Q ");
				_writer.Write((byte)10);
				_empty=false;
			}
		}

		public void Apply(ExtGState state)
		{
			if (_active==true)
			{
				_writer.Write("/");
				_writer.Write(state.ResourceName());
				_writer.Write(" gs ");
				_writer.Write((byte)10);
				_empty=false;
			}
		}

		/// <summary>
		/// Emits the six matrix values in a b c d e f order followed by cm, concatenating the
		/// matrix onto the current transformation.
		/// </summary>
		public void Transform(Matrix matrix) //must save before begintext
		{
			if (_active==true)
			{
				_writer.Write(matrix.M11);
				_writer.Write(" ");
				_writer.Write(matrix.M12);
				_writer.Write(" ");

				_writer.Write(matrix.M21);
				_writer.Write(" ");
				_writer.Write(matrix.M22);
				_writer.Write(" ");
				
				_writer.Write(matrix.OffsetX);
				_writer.Write(" ");
				_writer.Write(matrix.OffsetY);
				_writer.Write(" ");

				_writer.Write("cm ");
				_writer.Write((byte)10);
				_empty=false;
			}
		}
	}
}
