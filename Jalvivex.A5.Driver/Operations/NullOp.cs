/*
 * Has no commands; CmdIndex 1 already passes the empty script, so it reports complete.
 */
using Jalvivex.A5.Driver.Commands;
using Jalvivex.A5.Objects;

namespace Jalvivex.A5.Driver.Operations
	{
	class NullOp : Operation
		{
		public NullOp()
			{
			OperationName = " NullOp";
			CmdIndex = 1;
			}
		}
	}
