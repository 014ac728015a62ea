/*
 * Runs an ordered script of Commands, using CmdIndex as a cursor into it. NextCommand hands out
 * the command at the cursor and writes the cursor into that command. The operation counts as
 * complete once the cursor reaches the script length, and OpCompletor then carries the result. The
 * constructor adds a handler that logs any error.
 */
using System;
using System.Collections.Generic;
using NLog;


namespace Jalvivex.A5.Driver.Operations
	{
	  public abstract class Operation
		{
		private static Logger nlogger = LogManager.GetCurrentClassLogger();

		public OperationComplete_delegate OpCompletor;
		private bool bTerminatedInError;
		protected int CmdIndex;
		protected List<Command> Script = new List<Command>();
		protected string OperationName = " un-named operation";

		public Operation()
			{
			OpCompletor += new OperationComplete_delegate(DefaultOperationComplete);
			}

		public string Name
			{
			get {return OperationName;}
			}

		public void Clear()
			{
			Script.Clear();
			}

		public virtual void BeginOperation()
			{
			//do nothing
			}

		public void DefaultOperationComplete(Operation op)
			{
			if (TerminatedInError)
				{
				nlogger.Trace(OperationName + " operation completed in error");
				}
			}

		public virtual void CompleteOperatation()
			{
			try
			{
				// An exception from a handler, or from OpCompletor being null, is caught and
				// dropped, so it never reaches the caller.
				if (OpCompletor.GetInvocationList().Length > 0)
					OpCompletor(this);
			}
			catch (Exception)
			{
			}
			}

		public virtual bool IsOperationComplete()
			{
			return CmdIndex >= Script.Count;
			}

    public bool TerminatedInError
			{
			get { return bTerminatedInError; }
			set { bTerminatedInError = value; }
			}

		public virtual Command NextCommand
			{
			// Needs CmdIndex below Script.Count, otherwise List indexing throws, so check
			// IsOperationComplete first.
			get { Script[CmdIndex].CmdIndex = CmdIndex; return Script[CmdIndex];}
			}

		}
  }
