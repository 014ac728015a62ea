/*
 * Asks for the serial number with "snum" and keeps reply field 1, with whitespace trimmed.
 */
using System;

namespace Jalvivex.A5.Driver.Commands
	{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class SerNoQuery : Command
		{

		#region Overrides
		public override void Format()
			{
			sCommand = "snum";
			}

		public override void Parse()
			{
			if (!ValidateResponse(2))
				{
				return;
				}

			char[] junk = { '\r', '\n', '\t', ' '};
			if (parts.Length > 1)
				{
				// An empty field keeps the earlier value, "unknown" at first.
				if (parts[1].Length > 0)
					{
					sSerNum = parts[1].Trim(junk);
					}
				}

			}
		#endregion Overrides

		#region Properties
		public string SerNum
			{
			get 
        {
        // A "??" reply is reported as "unknown".
        if (sSerNum == "??")
          {
          return "unknown";
          }
        return sSerNum; 
        }
			}
		#endregion Properties

		#region Local Variables
		private string sSerNum="unknown";
		#endregion Local Variables

		#region Methods
		#endregion Methods
		}
	}
