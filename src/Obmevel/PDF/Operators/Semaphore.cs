/*
 * Lets one operator at a time write to a content stream. Selecting another operator (or null)
 * closes the active one, which ends its block (ET for text), and appends what it wrote to the
 * stream; the new operator is then opened.
 */
namespace Obmevel.PDF.Operators
{
	internal class Semaphore
	{
		private Writer _writer;
		private Operator _active;

		public Semaphore(Obmevel.PDF.Stream stream)
		{
			_writer = new Writer(stream.Content);
		}

		public void Select(Operator op)
		{
			if (op == _active)
				return;

			if (_active != null)
			{
				_active.Close();
				_active.FlushWrite(_writer);
			}

			_active = op;

			if (_active != null)
				_active.Open();
		}
	}
}
