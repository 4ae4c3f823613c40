/*
 * Buffers PDF content-stream text in a private memory stream and hands it to a target writer on
 * demand. Open and Close toggle an active flag, and ImageOperator writes only while that flag is
 * set. It emits a placement transform followed by a draw command for the named image resource,
 * then marks the buffer non-empty. FlushWrite copies the buffered bytes out and starts a fresh
 * buffer.
 */
namespace Obmevel.PDF.Operators
{
	internal class Operator
	{
		protected Document _document;
		protected System.IO.MemoryStream _stream;
		protected Writer _writer;
		protected bool _active;
		protected bool _empty;

		public Operator(Document document)
		{
			_document = document;
			_stream = new System.IO.MemoryStream();
			_writer = new Writer(_stream);
			_empty = true;
		}

		public virtual void Open()
		{
			_active = true;
		}

		public virtual void Close()
		{
			_active = false;
		}

		public bool Active
		{
			get { return _active; }
		}

		public bool Empty
		{
			get { return _empty; }
		}

		public void FlushWrite(Writer writer)
		{
			// When nothing was written, the call does nothing, so repeated flushes add no bytes.
			if (!_empty)
			{
				writer.WriteUnchecked(_stream.ToArray());
				// A new stream and writer replace the old ones, so later output lands after the
				// flushed bytes and is never written twice.
				_stream = new System.IO.MemoryStream();
				_writer = new Writer(_stream);
				_empty = true;
			}
		}
	}

	internal class ImageOperator : Operator
	{
		private float _xPos;
		private float _yPos;
		private float _width;
		private float _height;

		public ImageOperator(Document document)
			:base(document)
		{ }

		public void SetPosition(float x, float y)
		{
			_xPos = x;
			_yPos = y;
		}

		public void SetSize(float width, float height)
		{
			_width = width;
			_height = height;
		}

		public void OutImage(Image image)
		{
			// Calls made while inactive are dropped without error, and Empty keeps its value.
			if (_active)
			{
				// Writes the matrix w 0 0 -h x (y+h) before cm. For example, width 100, height 50
				// at (10,20) gives "100 0 0 -50 10 70 cm", which maps the unit square's bottom to
				// y 70 and its top to y 20, flipping it vertically.
				_writer.Write(_width);
				_writer.Write(" ");
				_writer.Write("0 0 ");
				_writer.Write(-_height);
				_writer.Write(" ");
				_writer.Write(_xPos);
				_writer.Write(" ");
				_writer.Write(_yPos + _height);
				_writer.Write(" ");
				_writer.Write("cm ");
				_writer.Write("/");
				_writer.Write(image.ResourceName());
				_writer.Write(" Do");
				_writer.Write((byte)0xA);

				_empty = false;
			}
		}
	}
}
