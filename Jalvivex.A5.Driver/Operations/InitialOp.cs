/*
 * Runs the start-up exchange: version query, serial-number query, flush, time set and an "ardy 0"
 * text command, added to Script in that order. One handler counts completions. After the first, if
 * the version query reported VUF_Version "U5", it appends the instrument ID query to the end of
 * the script. Version, DateCode and SerialNum read straight from the query objects, so they hold
 * data only after those commands complete.
 */
using System;
using System.Runtime.InteropServices;
using Jalvivex.Utilities;
using Jalvivex.A5.Driver; 
using Jalvivex.A5.Driver.Commands;

using Jalvivex.A5.Objects;

namespace Jalvivex.A5.Driver.Operations
{
	[Guid("4EF7BBC5-91C9-3515-8605-749585808820")]	
	public class InitialOp : Operation
	{


		public Jalvivex.A5.Driver.Commands.VerQuery VerQuery = new Jalvivex.A5.Driver.Commands.VerQuery();
		public Jalvivex.A5.Driver.Commands.SerNoQuery SerNoQuery = new Jalvivex.A5.Driver.Commands.SerNoQuery();
		public Jalvivex.A5.Driver.Commands.FlushCommand Flush = new Jalvivex.A5.Driver.Commands.FlushCommand();
		public Jalvivex.A5.Driver.Commands.TimeSet set_time = new Jalvivex.A5.Driver.Commands.TimeSet();
		public Jalvivex.A5.Driver.Commands.InstrumentIDQuery IDQuery = new InstrumentIDQuery();
		TextCommand always_ready = new TextCommand("ardy 0");

		public InitialOp()
		{
			OperationName = " InitialOp";

			VerQuery.CommandCompleteEvent += new CommandComplete_delegate(CommandComplete);
			SerNoQuery.CommandCompleteEvent += new CommandComplete_delegate(CommandComplete);
			Flush.CommandCompleteEvent += new CommandComplete_delegate(CommandComplete);
			set_time.CommandCompleteEvent += new CommandComplete_delegate(CommandComplete);
			always_ready.CommandCompleteEvent += new CommandComplete_delegate(CommandComplete);
			IDQuery.CommandCompleteEvent += new CommandComplete_delegate(CommandComplete);

			Script.Add(VerQuery);
			Script.Add(SerNoQuery);
			Script.Add(Flush);
			Script.Add(set_time);
			Script.Add(always_ready); 

		}

		public void CommandComplete(Command cmd)
		{			
			// CmdIndex is 0 only on the first completion. The check reads the VerQuery field, not
			// cmd.
			if( CmdIndex == 0 && VerQuery.VUF_Version == "U5" )
			{
				Script.Add( IDQuery );
			}

			CmdIndex++;
		}

		public string Version
		{
			get{ return VerQuery.Version; }
		}
		public string DateCode
		{
			get{ return VerQuery.DateCode; }
		}
		public string SerialNum
		{
			get{ return SerNoQuery.SerNum; }
		}



	}
}
