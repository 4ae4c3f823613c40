/*
 * PDF encryption settings: the owner and user passwords and the permissions. With no password set
 * the document is not encrypted.
 */
namespace Obmevel.Report.Preferences.PDF
{
	internal class Encryptor:IEncryptor
	{
		private IPassword _password;
		private IPermissions _permissions;

		public Encryptor()
		{
			_password=new Password();
			_permissions=new Permissions();
		}

		public IPassword Password
		{
			get
			{
				return _password;
			}
		}

		public IPermissions Permissions
		{
			get
			{
				return _permissions;
			}
		}
	}

	internal class Password:IPassword
	{
		private string _owner;
		private string _user;

		public string Owner
		{
			get
			{
				return _owner;
			}
			set
			{
				_owner=value;
			}
		}

		public string User
		{
			get
			{
				return _user;
			}
			set
			{
				_user=value;
			}
		}
	}
}
