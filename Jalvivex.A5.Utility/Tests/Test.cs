/*
 * Base class for tests driven by repeated TestTick calls. It holds the status text, the running,
 * passed and failed flags, timers and references to the two pump devices. Start sets IsRunning and
 * starts TotalTime; each Finish method clears IsRunning and sets exactly one of the two completion
 * flags. BackColor and TextColor map those flags to display colours, checking IsRunning first.
 */
using System.Linq;
using System.Drawing;

using Jalvivex.Utilities;
using Jalvivex.A5.Objects;

using Jalvivex.A5.Driver;

using Jalvivex.A5.Utility.Devices;


// Test Base clases
//   This part of the solution contains the shared class definitions
//   used by all the Jalvivex tests.


namespace Jalvivex.A5.Utility.Tests
{
    // ......................................................
    // subroutines (tests) in the GUI thread
    public abstract class Test
    {
        //Test execution Status
        public string Test_Status;

        //state flags
        public bool IsRunning;
        /// <summary>
        /// Set only by the Finish methods; both are false before the first run and again after
        /// Start.
        /// </summary>
        public bool IsComplete_Passed;
        public bool IsComplete_Failed;

        //timer's
        protected TickTimer TotalTime = new TickTimer();
        protected TickTimer StepTime = new TickTimer();
        protected TickTimer ReadyTime = new TickTimer();
        protected TickTimer EquibTime = new TickTimer();

        public string TestName = "Test";

        // .....................................................
        // the test conversation with the AgilentPump
        // tick is test scheduler and must be called ~ 100 mSec
        //
        // IMPORTANT: this routine does not take parameters because
        // it is called from a threaded class. Settings are loaded
        // into the private fields prior to call.


        protected AgilentDevice AgilentPump;
        /// <summary>
        /// Set by the two-argument constructor or directly by subclass constructors; the
        /// parameterless constructor leaves both null.
        /// </summary>
        protected JalvivexDevice JalvivexPump;

        // -------------------------------------------------
        abstract public void TestTick();

        public Test()
        {
        }

        // -------------------------------------------------
        public Test(AgilentDevice xAgilentPump, JalvivexDevice xJalvivexPump)
        {
            AgilentPump = xAgilentPump;
            JalvivexPump = xJalvivexPump;
        }
        // -------------------------------------------------
        public virtual void Abort()
        {
        }

        // -------------------------------------------------
        public virtual void Start()
        {
            // Earlier outcomes are cleared so the colour methods show the running state.
            IsRunning = true;
            IsComplete_Passed = false;
            IsComplete_Failed = false;
            // Subclasses may start TotalTime again themselves once their sequence begins.
            TotalTime.Start();
        }

        // -------------------------------------------------
        // Test completion status
        public void Finish_Passed()
        {
            // Unlike the other Finish methods, this status has no colon after the test name.
            Test_Status = TestName + "- Success";
            IsRunning = false;
            IsComplete_Passed = true;
            IsComplete_Failed = false;
        }

        public void Finish_Passed(string why)
        {
            Test_Status = TestName + ": " + why;
            IsRunning = false;
            IsComplete_Passed = true;
            IsComplete_Failed = false;
        }
        // -------------------------------------------------
        public void Finish_Failed()
        {
            Test_Status = TestName + ": Failed";
            IsRunning = false;
            IsComplete_Passed = false;
            IsComplete_Failed = true;
        }
        public void Finish_Failed(string why)
        {
            Test_Status = TestName + ": " + why;
            IsRunning = false;
            IsComplete_Passed = false;
            IsComplete_Failed = true;
        }

        // ......................................................
        virtual public Color BackColor()
        {
            Color retColr;
            // IsRunning is checked first, so yellow wins over any completion flag.
            if (IsRunning)
            {
                retColr = Color.Yellow;
            }
            else if (IsComplete_Passed)
            {
                retColr = Color.LightGreen;
            }
            else if (IsComplete_Failed)
            {
                retColr = Color.Red;
            }
            else
            {
                // Light gray means the test has not been started.
                retColr = Color.LightGray;
            }
            return retColr;
        }
        // .....................................................
        virtual public Color TextColor()
        {
            Color retColr;
            if (IsRunning)
            {
                retColr = Color.Black;
            }
            else if (IsComplete_Passed)
            {
                retColr = Color.Black;
            }
            else if (IsComplete_Failed)
            {
                // White text is paired with the red failure background.
                retColr = Color.White;
            }
            else
            {
                retColr = Color.Black;
            }
            return retColr;
        }

    }
}
