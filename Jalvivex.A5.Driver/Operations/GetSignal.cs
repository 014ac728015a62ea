/*
 * Reads one signal channel's samples from the instrument. The script starts with an SxAVQuery. Its
 * completion handler appends one SxPTQuery per available buffer, and each of those adds its points
 * and times to two running lists. Points and Times return array copies of those lists, and Length
 * counts the times gathered so far.
 */
using System.Collections.Generic;

using Jalvivex.A5.Driver.Commands;

using Jalvivex.A5.Objects;

using NLog;

namespace Jalvivex.A5.Driver.Operations
{
  public class GetSignal : Operation
  {
    int chan = 0;
    short sigid = 0;
    List<int> points = new List<int>();
    List<int> times = new List<int>();
    
    /// <summary>
    /// The number of available buffers decides how many read commands follow. For example, 3 queues
    /// three SxPTQuery commands, and 0 queues none.
    /// </summary>
    public void SxAvCommandComplete(Command cmd)
    {
      int numBuffersAvail = ((SxAVQuery)cmd).BuffersAvail;

      for (int i = 0; i < numBuffersAvail; i++)
      {
        Command sx = new SxPTQuery(Channel);
        sx.CommandCompleteEvent += SxPTCommandComplete;
        Script.Add(sx);
      }

      CmdIndex++;

    }

    private int MIN(int A, int B)
    {
      if (A < B)
        return A;
      else
        return B;
    }
    
    /// <summary>
    /// Points and times are appended in the order the replies complete, so both lists stay in step.
    /// </summary>
    public void SxPTCommandComplete(Command cmd)
    {
      foreach (int point in ((SxPTQuery)cmd).Points)
        points.Add(point);

      foreach (int time in ((SxPTQuery)cmd).Times)
        times.Add(time);

      CmdIndex++;
    }

    /// <summary>
    /// ToArray returns a copy, so changing the returned array leaves the collected data unchanged.
    /// </summary>
    public int[] Points
    {
      get { return points.ToArray(); }
    }
    public int[] Times
    {
      get { return times.ToArray(); }
    }
    public int Length
    {

      get { return times.Count; }
    }


    public int Channel
    {
      get { return chan; }
      set { chan = value; }
    }
    public short ChemStatSigID
    {
      get { return sigid; }
      set { sigid = value; }
    }

    public GetSignal(short chemstat_id, int inst_channel)
    {
      OperationName = " GetSignal" + inst_channel.ToString();
      ChemStatSigID = chemstat_id;
      Channel = inst_channel;
      Script.Add(new SxAVQuery(Channel));
      Script[0].CommandCompleteEvent += SxAvCommandComplete;
    }
    public void ClearSig()
    {
      points.Clear();
      times.Clear();
      points = null;
      times = null;
    }
  }
}
