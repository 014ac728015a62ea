/*
 * Wraps one free-text command string in a TextCommand as a single-step operation and returns the
 * device reply text through Response.
 */
using Jalvivex.A5.Driver.Commands;

using NLog;
namespace Jalvivex.A5.Driver.Operations
{
  public class CmdTextOp : Operation
  {
    public Command cmd;

    /// <summary>
    /// Advances CmdIndex once, after the single command completes.
    /// </summary>
    public void CommandComplete(Command cmd)
    {
      CmdIndex++;
    }
    public CmdTextOp(string CommandText)
    {
      OperationName = "CmdTextOp";

      cmd = new TextCommand(CommandText);
      cmd.CommandCompleteEvent += CommandComplete;

      Script.Add(cmd);
    }
    public string Response()
    {
      return cmd.ResponseStr;
    }
  }
}
