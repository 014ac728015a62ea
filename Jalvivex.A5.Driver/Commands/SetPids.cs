/*
 * Base for the PID-setting commands: Format writes seven integers in a fixed order after sCmdName.
 * Each subclass assigns sCmdName first and supplies ZoneLimit through a property that converts
 * units.
 */
using System;
using System.Runtime.InteropServices;
using Jalvivex.Utilities;


namespace Jalvivex.A5.Driver.Commands
{
	[ComVisible(false)]
	class SetPids : Command
	{
		/// <summary>
		/// Subclass Format overrides assign this before calling base.Format. Otherwise this default
		/// is written.
		/// </summary>
		protected string sCmdName = "xxxx";
		int iPgain;
		int iIgain;
		int iDgain;
		int iCV_Span;
		int iInitial_CV;
		int iSum_Error_CAP;
		protected int iZoneLimit;
		
		public override void Format()
		{
			// The order is P, I, D, CV span, initial CV, sum-error cap, zone limit, for example
			// "ppid 10,2,0,100,50,200,123".
			sCommand = String.Format( sCmdName + " {0},{1},{2},{3},{4},{5},{6}", 
				iPgain,
				iIgain,
				iDgain,
				iCV_Span,
				iInitial_CV,
				iSum_Error_CAP,
				iZoneLimit );
		}

		public override void Parse()
		{
			ValidateResponse( 2 );
		}


		public int Pgain
		{
			get
			{
				return iPgain;
			}
			set
			{
				iPgain = value;
			}
		}


		public int Igain
		{
			get
			{
				return iIgain;
			}
			set
			{
				iIgain = value;
			}
		}


		public int Dgain
		{
			get
			{
				return iDgain;
			}
			set
			{
				iDgain = value;
			}
		}


		public int CV_Span
		{
			get
			{
				return iCV_Span;
			}
			set
			{
				iCV_Span = value;
			}
		}


		public int Initial_CV
		{
			get
			{
				return iInitial_CV;
			}
			set
			{
				iInitial_CV = value;
			}
		}


		public int Sum_Error_CAP
		{
			get
			{
				return iSum_Error_CAP;
			}
			set
			{
				iSum_Error_CAP = value;
			}
		}


	}
}
