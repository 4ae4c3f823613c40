/*
 * Action kinds in the XPS namespace: a URI target or a Goto.
 */
namespace Obmevel.XPS
{
	enum ActionType
	{
		URI,
		Goto,
	};
};
