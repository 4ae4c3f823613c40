/*
 * PDF permission flags for adding, copying, modifying and printing, all granted by default;
 * Restricted tells whether any of them has been withdrawn.
 */
namespace Obmevel.Report.Preferences.PDF
{
	internal class Permissions:IPermissions
	{
		private bool _add;
		private bool _copy;
		private bool _modify;
		private bool _print;

		public Permissions()
		{
			_add=true;
			_copy=true;
			_modify=true;
			_print=true;
		}

		public bool Add
		{
			get
			{
				return _add;
			}
			set
			{
				_add=value;
			}
		}

		public bool Copy
		{
			get
			{
				return _copy;
			}
			set
			{
				_copy=value;
			}
		}

		public bool Modify
		{
			get
			{
				return _modify;
			}
			set
			{
				_modify=value;
			}
		}

		public bool Print
		{
			get
			{
				return _print;
			}
			set
			{
				_print=value;
			}
		}

		/// <summary>
		/// Returns true as soon as one flag is false, e.g. setting only Print to false still
		/// returns true.
		/// </summary>
		public bool Restricted()
		{
			if (_add==false || _copy==false || _modify==false || _print==false)
				return true;

			return false;
		}
	}
}
