/*
 * Describes how tall something should be. The base Height reports the Default kind, while
 * RelativeHeight reports Relative and carries a percentage that both its constructor and Value
 * setter keep within 0 to 100 inclusive.
 */
namespace Obmevel.Report
{
	public class Height
	{
		internal virtual HeightType Type
		{
			get
			{
				return HeightType.Default;
			}
		}

		public Height() { }
	}

	public class RelativeHeight : Height
	{
		private float _value;

		public RelativeHeight(float value)
		{
			if (value < 0.0F || value > 100.0F)
			{
				throw new System.ArgumentOutOfRangeException("value", "[0.0, 100.0]");
			}

			_value = value;
		}

		internal override HeightType Type
		{
			get
			{
				return HeightType.Relative;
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
