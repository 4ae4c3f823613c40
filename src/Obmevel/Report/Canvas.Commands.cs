/*
 * The rest of the canvas: the recorded command stream's writer and state stack, the opcodes the
 * canvas records (played back in Report/Projection.cs and written out by IO/Writer.cs) and the
 * fields of the nested state, reader and writer.
 */
using System.Collections.Generic;

namespace Obmevel.Report
{
	/// <summary>
	/// Команди запису полотна (коди C)
	/// </summary>
	internal enum Command
	{
		/// <summary>
		/// SetFont starts at 1, and each later member is one more. This gives the same values as
		/// the C constants, up to DrawImage at 37.
		/// </summary>
		SetFont = 1,
		ResetFont,
		SetBrush,
		ResetBrush,
		SetPen,
		ResetPen,
		SetCharSpacing,
		SetAlternateFill,
		SaveClip,
		RestoreClip,
		SaveState,
		RestoreState,
		SetTransform,
		BeginLink,
		EndLink,
		LinkArea,
		DrawString,
		Rectangle,
		RoundRect,
		Line,
		Lines,
		Polygon,
		Ellipse,
		Arc,
		Pie,
		Chord,
		Curve,
		ClosedCurve,
		Bezier,
		Beziers,
		BeginShape,
		MoveTo,
		LineTo,
		CurveTo,
		Close,
		EndShape,
		DrawImage
	}

	internal partial class Canvas
	{
		/// <summary>
		/// Appends each recorded command and its arguments to the canvas's memory stream.
		/// </summary>
		private Writer _writer;
		/// <summary>
		/// Filled by SaveClip and SaveState and emptied by RestoreClip and RestoreState. The
		/// restores do nothing when it is empty.
		/// </summary>
		private Stack<State> _states;

		/// <summary>
		/// Коди команд у потоці полотна
		/// </summary>
		private static class C
		{
			/// <summary>
			/// Each code is written as a single byte ahead of its arguments. The values match the
			/// Command enum one for one.
			/// </summary>
			public const int SET_FONT = 1;
			public const int RESET_FONT = 2;
			public const int SET_BRUSH = 3;
			public const int RESET_BRUSH = 4;
			public const int SET_PEN = 5;
			public const int RESET_PEN = 6;
			public const int SET_CHAR_SPACING = 7;
			public const int ALTERNATE_FILL = 8;
			public const int SAVE_CLIP = 9;
			public const int RESTORE_CLIP = 10;
			public const int SAVE_STATE = 11;
			public const int RESTORE_STATE = 12;
			public const int TRANSFORM = 13;
			public const int START_HYPERLINK = 14;
			public const int END_HYPERLINK = 15;
			public const int HYPERLINK_AREA = 16;
			public const int DRAW_STRING = 17;
			public const int DRAW_RECTANGLE = 18;
			public const int DRAW_ROUND_RECT = 19;
			public const int DRAW_LINE = 20;
			public const int DRAW_LINES = 21;
			public const int DRAW_POLYGON = 22;
			public const int DRAW_ELLIPSE = 23;
			public const int DRAW_ARC = 24;
			public const int DRAW_PIE = 25;
			public const int DRAW_CHORD = 26;
			public const int DRAW_CURVE = 27;
			public const int DRAW_CLOSED_CURVE = 28;
			public const int DRAW_BEZIER = 29;
			public const int DRAW_BEZIERS = 30;
			public const int START_SHAPE = 31;
			public const int MOVE_TO = 32;
			public const int LINE_TO = 33;
			public const int CURVE_TO = 34;
			public const int CLOSE_PATH = 35;
			public const int END_SHAPE = 36;
			public const int DRAW_IMAGE = 37;
		}

		private partial class State
		{
			/// <summary>
			/// A snapshot of the canvas settings taken when a clip or state is saved.
			/// </summary>
			private Obmevel.Graphics.Font _font;
			private Obmevel.Graphics.Brush _brush;
			private Obmevel.Graphics.Pen _pen;
			private Obmevel.Graphics.Matrix _matrix;
			private float _charSpacing;
			private bool _alternateFill;
		}

		public partial class Reader
		{
			/// <summary>
			/// The stream the nested reader reads recorded commands from.
			/// </summary>
			private System.IO.Stream _stream;
		}

		public partial class Writer
		{
			/// <summary>
			/// The stream the nested writer appends recorded commands to.
			/// </summary>
			private System.IO.Stream _stream;
		}
	}
}
