namespace Jalvivex.A5.Utility.Tests
{
	public class IdleTest : Test
	{
		public IdleTest()
		{
		}

		/// <summary>
		/// Clears status and all completion flags, so the label shows blank until the next tick.
		/// </summary>
		public override void Abort()
		{
			Test_Status = "";
			IsRunning = false;
			IsComplete_Passed = false;
			IsComplete_Failed = false;
		}

		/// <summary>
		/// The idle test is never marked as running, so this is reached only when called directly.
		/// </summary>
		public override void TestTick()
		{
			Test_Status = "Idle";
		}

		/// <summary>
		/// To allow different backcolor/text color based on test
		/// (gavel, warning, etc)
		/// </summary>
		/// <returns></returns>
		public override System.Drawing.Color BackColor()
		{
			return System.Drawing.Color.LightGray;
		}

		public override System.Drawing.Color TextColor()
		{
			return System.Drawing.Color.Black;
		}

	}
}
