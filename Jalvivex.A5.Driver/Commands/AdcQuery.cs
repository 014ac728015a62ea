/*
 * Sends the "adc" query and keeps three integer counters read from the reply, exposed through
 * read-only properties. The counters stay zero until a reply passes validation.
 */
using System;
using System.Runtime.InteropServices;

namespace Jalvivex.A5.Driver.Commands
{
  [ComVisible(false)]
  public class AdcQuery : Command
  {
    int nAdcDelays;
    int nAdcFailures;
    int nAdc67Spikes;

    public override void Format()
    {
      sCommand = "adc";
    }
    public override void Parse()
    {
      // A reply that fails ValidateResponse(4) leaves every counter at its earlier value. Each
      // later field is read only if present, and Convert.ToInt32 throws on non-numeric text.
      if (!ValidateResponse(4))
        return;

      
        if (parts.Length > 1)
            nAdcDelays = Convert.ToInt32(parts[1]);
        if (parts.Length > 2)
            nAdcFailures = Convert.ToInt32(parts[2]);
        if (parts.Length > 3)
            nAdc67Spikes = Convert.ToInt32(parts[3]);
        
    }

    public int AdcDelays
    {
      get { return nAdcDelays; }
    }
    public int AdcFailures
    {
      get { return nAdcFailures; }
    }
    public int Adc67Spikes
    {
      get { return nAdc67Spikes; }
    }
  }
}
