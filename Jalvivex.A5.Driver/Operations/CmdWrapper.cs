/*
 * Wraps any one command in a single-step operation and advances CmdIndex when it completes.
 */
using Jalvivex.A5.Driver.Commands;

using NLog;
namespace Jalvivex.A5.Driver.Operations
{
  public class CmdWrapper : Operation
  {
    public Command cmd;
    
    public void CommandComplete(Command cmd)
    {      
      CmdIndex++;
    }
    public CmdWrapper(Command command)
    {
      OperationName = "CmdWrapper";

      cmd = command;
      cmd.CommandCompleteEvent += CommandComplete;

      Script.Add(cmd);
    }
  }
}
