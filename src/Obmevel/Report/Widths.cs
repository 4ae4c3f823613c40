/*
 * Describes how wide something should be. The base Width reports the Default kind, while
 * RelativeWidth reports Relative and carries a percentage from 0 to 100 that Text.Measure applies
 * to the width between its horizontal spacings.
 */
namespace Obmevel.Report
{
	public class Width
	{
		internal virtual WidthType Type
		{
			get
			{
				return WidthType.Default;
			}
		}

		public Width() { }
	}

	public class RelativeWidth : Width
	{
		private float _value;

		public RelativeWidth(float value)
		{
			if (value < 0.0F || value > 100.0F)
			{
				throw new System.ArgumentOutOfRangeException("value", "[0.0, 100.0]");
			}
			_value = value;
		}

		internal override WidthType Type
		{
			get
			{
				return WidthType.Relative;
			}
		}

		public float Value
		{
			get
			{
				return _value;
			}
			set
			{
				if (value < 0.0F || value > 100.0F)
				{
					throw new System.ArgumentOutOfRangeException(null, "[0.0, 100.0]");
				}
				_value = value;
			}
		}
	}
}
