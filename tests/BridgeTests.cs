using System;
using Calvaza.AqMD3.Bridge;
using Xunit;

namespace Calvaza.AqMD3.Tests
{
    public class BridgeTests
    {
        [Fact]
        public void SimulatedInstrumentAcquiresRecordsFollowingTheSettings()
        {
            using (Instrument instrument = new Instrument("PXI0::1::INSTR", false, "Simulate=1, DriverSetup= Model=U5303A", "1.0"))
            {
                Assert.Equal(2, instrument.Channels.Count);
                IChannel channel = instrument.Channels["Channel1"];
                channel.Configure(0.5, 0.1, VerticalCoupling.DC, true);
                instrument.Acquisition.ConfigureAcquisition(2, 200, 1e9);
                instrument.Acquisition.Initiate();
                instrument.Acquisition.WaitForAcquisitionComplete(100);

                short[] data = null;
                channel.MultiRecordMeasurement.FetchMultiRecordWaveformInt16(0, 2, 0, 200, ref data, out long records, out long[] points, out long[] first,
                    out double[] offsets, out double[] seconds, out double[] fractions, out double increment, out double scale, out double offset);

                Assert.Equal(2, records);
                Assert.Equal(200, points[1]);
                Assert.Equal(1e-9, increment);
                Assert.Equal(0.5 / 65536, scale);
                Assert.Equal(0.1, offset);
                Assert.True(seconds[1] + fractions[1] > seconds[0] + fractions[0]);
            }
        }
    }
}
