using System;
using System.Runtime.InteropServices;

namespace Jalvivex.A5.Driver.Commands
{
	/// <summary>
	/// response to the BMSC? command contains the booster motor control positions.
	/// 
	/// The BMSC? response is interpreted as six fields of non-floating point values:
	///		booster motor position steps per revolution
	///		booster motor acceleration state control position
	///		booster motor refill state control position
	///		booster motor compress state control position
	///		booster motor Deliver state control position
	///		booster motor refill RPM
	/// </summary>
	[ComVisible(false)]
	internal class BoosterMotorControlQuery : Command
	{
		private string sCmdName = "bmsc";

		private int iStepsPerRev;
		private int iRefillPos;
		private int iCompressPos;
		private int iDeliverPos;
		private int iAccelPos;
		private int iRefillRpm;

		public override void Format()
		{
			this.sCommand = this.sCmdName;	// Command has no arguments
		}

		public override void Parse()
		{
			// Six parts are required, yet the code reads up to index 6, so a reply without the
			// refill RPM leaves it at 0.
			if (!ValidateResponse(6)) return;
			if (this.parts.Length > 1)
			    iStepsPerRev = System.Convert.ToInt32(this.parts[1]);
			// The wire order is steps per revolution, accel, refill, compress, deliver, refill
			// RPM, which differs from the order the fields are declared in.
			if (this.parts.Length > 2)
			    iAccelPos = System.Convert.ToInt32(this.parts[2]);
			if (this.parts.Length > 3)
			    iRefillPos = System.Convert.ToInt32(this.parts[3]);
			if (this.parts.Length > 4)
			    iCompressPos = System.Convert.ToInt32(this.parts[4]);
			if (this.parts.Length > 5)
			    iDeliverPos = System.Convert.ToInt32(this.parts[5]);
			if (this.parts.Length > 6)
			    iRefillRpm = System.Convert.ToInt32(this.parts[6]);

		}

		public int StepsPerRev
		{
			get { return this.iStepsPerRev; }
		}
		public int RefillPos
		{
			get { return this.iRefillPos; }
		}
		public int CompressPos
		{
			get { return this.iCompressPos; }
		}
		public int DeliverPos
		{
			get { return this.iDeliverPos; }
		}
		public int AccelPos
		{
			get { return this.iAccelPos; }
		}
		public int RefillRpm
		{
			get { return this.iRefillRpm; }
		}
	}

	/// <summary>
	/// This command sets the booster motor control positions.
	/// 
	/// The command is sent with six fields of non-floating point values:
	///		booster motor position steps per revolution
	///		booster motor acceleration state control position
	///		booster motor refill state control position
	///		booster motor compress state control position
	///		booster motor Deliver state control position
	///		booster motor refill RPM
	/// </summary>
	[ComVisible(false)]
	internal class BoosterMotorControl : Command
	{
		private string sCmdName = "bmsc";

		private int iStepsPerRev;
		private int iRefillPos;
		private int iCompressPos;
		private int iDeliverPos;
		private int iAccelPos;
		private int iRefillRpm;

		public override void Format()
		{
			// The argument order must match the query's field order; the space before the last
			// field is sent exactly as written.
			this.sCommand = this.sCmdName + String.Format(" {0},{1},{2},{3},{4}, {5}",
				this.iStepsPerRev,
				this.iAccelPos,
				this.iRefillPos,
				this.CompressPos,
				this.iDeliverPos,
				this.iRefillRpm);

		}

		public override void Parse()
		{
			ValidateResponse(2);
		}

		public int StepsPerRev
		{
			get { return this.iStepsPerRev; }
			set { this.iStepsPerRev = value; }
		}
		public int RefillPos
		{
			get { return this.iRefillPos; }
			set { this.iRefillPos = value; }
		}
		public int CompressPos
		{
			get { return this.iCompressPos; }
			set { this.iCompressPos = value; }
		}
		public int DeliverPos
		{
			get { return this.iDeliverPos; }
			set { this.iDeliverPos = value; }
		}
		public int AccelPos
		{
			get { return this.iAccelPos; }
			set { this.iAccelPos = value; }
		}
		public int RefillRpm
		{
			get { return this.iRefillRpm; }
			set { this.iRefillRpm = value; }
		}
	}
}
