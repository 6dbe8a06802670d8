/*
 * Runs one acquisition on a simulated digitizer and prints what it gets. It prints the driver and
 * instrument identity, sets up Channel1 and a single record, and waits for the acquisition. It
 * then fetches the record as 16-bit codes and prints the timing, the scaling and the first five
 * points.
 */
using System;
using Calvaza.AqMD3;
using Ivi.Driver;

// Opens a simulated session, acquires one record on Channel1 and prints some of it.
class Program
{
    static void Main(string[] args)
    {
        // The model comes from the first argument, or is "U5303A" when there is none. It reaches
        // the driver only inside the DriverSetup part of the option string.
        string model = args.Length > 0 ? args[0] : "U5303A";
        using (AqMD3 driver = new AqMD3("PXI0::1::INSTR", true, true, "Simulate=true, DriverSetup= Model=" + model))
        {
            IAqMD3 digitizer = driver;
            Console.WriteLine("Driver:     {0} {1} by {2}", driver.Identity.Identifier, driver.Identity.Revision, driver.Identity.Vendor);
            Console.WriteLine("Instrument: {0} {1}, serial {2}, firmware {3}", driver.Identity.InstrumentManufacturer,
                driver.Identity.InstrumentModel, digitizer.InstrumentInfo.SerialNumberString, driver.Identity.InstrumentFirmwareRevision);

            IAqMD3Channel channel = digitizer.Channels["Channel1"];
            // The arguments are range 0.5, offset 0.0, DC coupling, enabled.
            channel.Configure(0.5, 0.0, VerticalCoupling.DC, true);
            // This asks for one record of 1000 points at 1.0e9 samples per second, so the points
            // are 1 ns apart if that rate is kept.
            digitizer.Acquisition.ConfigureAcquisition(1, 1000, 1.0e9);
            digitizer.Acquisition.Initiate();
            digitizer.Acquisition.WaitForAcquisitionComplete(1000);

            // A bare null would be ambiguous among the four FetchWaveform overloads, so the cast
            // picks the 16-bit one.
            IWaveform<short> waveform = channel.Measurement.FetchWaveform((IWaveform<short>)null);
            Console.WriteLine("Fetched {0} points, {1} s apart; scale {2} V per code, offset {3} V",
                waveform.ValidPointCount, waveform.IntervalPerPoint.TotalSeconds, waveform.Scale, waveform.Offset);
            Console.WriteLine("Trigger time: {0} s + {1} s since 1970", waveform.TriggerTime.SecondsSinceEpoch, waveform.TriggerTime.SecondsFractional);
            for (long index = 0; index < 5; index++)
            {
                Console.WriteLine("  point {0}: code {1} = {2:F5} V", index, waveform[index], waveform.GetScaled(index));
            }
            // Close is called explicitly here, before the using block disposes the driver.
            driver.Close();
        }
    }
}
