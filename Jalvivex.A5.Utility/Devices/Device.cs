/*
 * Abstract base for pump connections used by tests; subclasses implement connect, disconnect and
 * exchange, and keep Connected, which starts false, current.
 */
using System.Windows.Forms;

using NLog;


namespace Jalvivex.A5.Utility.Devices
{
    // ......................................................
    public abstract class Device
    {
        public bool Connected;

        abstract public string WriteRead(string command);

        abstract public string Connect(string Address);
        abstract public string GetConnection(int InstNum);

        abstract public void Disconnect();

        public Device()
        {
            Connected = false;
        }

    };
}
