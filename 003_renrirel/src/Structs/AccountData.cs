/*
 * An empty NotifyClass subtype that adds no members of its own.
 */
using renrirel.Libs;

namespace renrirel.Structs
{
	public class AccountData : NotifyClass
	{
	}
}
