/*
 * Same query as PPIMQuery but with the "ppin" keyword; Parse and Pressure are inherited.
 */
using System.Resources;
using Jalvivex.Utilities;
using System.Runtime.InteropServices;

namespace Jalvivex.A5.Driver.Commands
{
    [ComVisible(false)]
    internal class PPINQuery : PPIMQuery
    {

        public override void Format()
        {
            sCommand = "ppin";
        }
    }
}
