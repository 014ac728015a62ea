/*
 * Reads the whole log book. The script starts with a size query, and its completion handler
 * appends one entry-read command per index, each of which adds its parsed entry to a list when it
 * completes.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Jalvivex.A5.Driver.Commands;
using Jalvivex.A5.Objects;
using Jalvivex.Utilities;
using NLog;

namespace Jalvivex.A5.Driver.Operations
{

    [Guid("D936B543-5589-3060-905B-B9F21D440269")]
    public class ReadLogBook : Operation
    {
        #region Fields
        List<LogEntry> lLogEntries = new List<LogEntry>();
        #endregion

        #region Construction

        public ReadLogBook()
            : base()
        {
            OperationName = " ReadLogBook";
            Script.Add(new LogBookSize());
            Script[0].CommandCompleteEvent += LogBookSizeCommandComplete;
        }
        #endregion

        #region Events

        /// <summary>
        /// Index i is passed to each ReadLogBookEntry, so entries are requested from 0 up to
        /// Size-1; a Size of 0 appends nothing.
        /// </summary>
        public void LogBookSizeCommandComplete(Command cmd)
        {
            for (int i = 0; i < ((LogBookSize)cmd).Size; i++)
            {
                Command command = new ReadLogBookEntry(i);
                command.CommandCompleteEvent += ReadCommandComplete;
                Script.Add(command);
            }
            CmdIndex++;
        }

        public void ReadCommandComplete(Command cmd)
        {
            // Takes the entry from Script[CmdIndex] rather than from cmd, so it relies on commands
            // completing in script order.
            lLogEntries.Add(((ReadLogBookEntry)Script[CmdIndex]).Entry);
            CmdIndex++;
        }
        #endregion


        #region Public properties
 
        public LogEntry[] LogEntries
        {
            get { return lLogEntries.ToArray(); }
        }
        #endregion

    }
}
