// HRESULT
namespace Jaltetor.TechWriter.XmlEditor
{
				/// <summary>
				/// COM result codes kept as int constants, where zero or positive means success and
				/// negative means failure.
				/// </summary>
				internal struct HRESULT
				{
								public const int S_OK = 0;
								/// <summary>
								/// S_FALSE is still a success code, so callers that only test for
								/// S_OK will miss it.
								/// </summary>
								public const int S_FALSE = 1;
								/// <summary>
								/// Unchecked lets hex values above int.MaxValue be stored as
								/// negative ints.
								/// </summary>
								public const int E_NOTIMPL = unchecked((int)0x80004001);
								public const int E_INVALIDARG = unchecked((int)0x80070057);
								public const int E_NOINTERFACE = unchecked((int)0x80004002);
								public const int E_FAIL = unchecked((int)0x80004005);
								public const int E_UNEXPECTED = unchecked((int) 0x8000ffff);
				}
}
