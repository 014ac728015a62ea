/*
 * Base class for device commands: a subclass's Format builds the command text, and its Parse reads
 * the reply placed in ResponseStr. Replies are split on commas into parts, and ValidateResponse
 * checks the field count before a subclass reads any fields. The end of a command is signalled
 * through CommandCompleteEvent, which the constructor seeds with a handler that logs when
 * TerminatedInError is set.
 */
using System;
using Jalvivex.A5.Objects;

using Microsoft.Win32;
using NLog;

namespace Jalvivex.A5.Driver
	{
  public abstract class Command
		{
		private static Logger nlogger = LogManager.GetCurrentClassLogger();

		private char[] junk = {'\r','\n','\t',' '};
		private bool bTerminatedInError = false;
		private int iCmdIndex = 0;

		protected string sCommand = "";
		protected string sResponse = "";
		protected string[] parts;

		public CommandComplete_delegate CommandCompleteEvent; 

		public Command()
			{
			sCommand = "";
			sResponse = "";

			// Registered first, so this handler runs before any handler added later unless it is
			// removed.
			CommandCompleteEvent += new CommandComplete_delegate(this.DefaultCommandCompletor);			
			}

		public void DefaultCommandCompletor(Command cmd)
			{
			if (TerminatedInError)
				{
				nlogger.Debug ("DefaultCommandCompletor completed in error {0}",sCommand);
				}
			}

		public void CauseCommandCompleteEvent()
			{
			CommandCompleteEvent(this);
			}

		public string CommandStr
			{
			// Format runs on every read, so the text always reflects the subclass's current state.
			get { Format(); return sCommand; }
			}

		public string ResponseStr
			{
			get {return sResponse;}
			set { sResponse = value; }
			}

    public bool TerminatedInError
			{
			get { return bTerminatedInError; }
			set { bTerminatedInError = value; }
			}

		public int CmdIndex
			{
			get { return iCmdIndex; }
			set { iCmdIndex = value; }
			}

		#region public_abstract

		public abstract void Format();
		public abstract void Parse();

		#endregion public_abstract

		#region protected

		#region protected_methods

		protected bool ParseResponseString()
			{
			try
			{
				if (sResponse.Length == 0)
					{
					return false;
					}
				// Replies of two characters or fewer are rejected, so parts keeps whatever an
				// earlier parse left there.
				if (sResponse.Length <= 2)
					{
					return false;
					}
        parts = sResponse.Split(new char[] {','});
			}
			catch (Exception)
				{
        return false;
				}
			return true;
			}

    protected bool ValidateResponse(int nExpected)
      {
      try
        {
        if (!ParseResponseString())
          {
          return false;
          }
        // For example, nExpected 5 with "a,1,2" gives 3 parts and returns false.
        if (parts.Length < nExpected)
          {
          return false;
          }
        }
      catch (Exception)
        {
        return false;
        }

      return true;
      }
		#endregion protected_methods

		#region protected_vars

		/// <summary>
		/// Reads parts, so it is valid only after a parse has succeeded.
		/// </summary>
		public int nTokens
			{
			get { return parts.Length; }
			}

		#endregion protected_vars
		#endregion protected

		}
	}
