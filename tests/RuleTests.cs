/*
 * Runs the simulated driver through xUnit facts that open a session, push it into a refused or
 * edge case, and check the exception type or the value that results. Each fact covers one area:
 * option parsing, per-model refusals, repeated-capability lookup, disposal, range checks, fetch
 * preconditions, cache invalidation or file loading. Sessions come from JobTests.Open or the
 * constructor and are disposed by a using block, except in the disposal fact, which disposes by
 * hand twice.
 */
using System;
using System.IO;
using Ivi.Digitizer;
using Ivi.Driver;
using Xunit;

namespace Calvaza.AqMD3.Tests
{
    /// <summary>The rules, branches and error paths that the jobs rest on.</summary>
    public class RuleTests
    {
        [Fact]
        public void Options_AreReadWithoutRegardToCaseAndRefusedWhenUnknownOrMalformed()
        {
            // Keys and values are in mixed case, and Model is nested under DriverSetup. The
            // asserts show that case is ignored, that 0 reads as false, that RangeCheck stays true
            // when it is not given, and that Simulate cannot change once the session is open.
            using (AqMD3 driver = new AqMD3("PXI0::1::INSTR", false, false, "simulate=TRUE, cache=0, DriverSetup= Model=SA230P"))
            {
                Assert.True(driver.DriverOperation.Simulate);
                Assert.False(driver.DriverOperation.Cache);
                Assert.True(driver.DriverOperation.RangeCheck);
                Assert.Equal("SA230P", driver.Identity.InstrumentModel);
                Assert.Throws<OperationNotSupportedException>(() => driver.DriverOperation.Simulate = false);
            }
            // An unknown value and an unknown key both raise InvalidOptionValueException, but an
            // unknown model raises OutOfRangeException, so callers can tell a bad option string
            // from a bad model.
            Assert.Throws<InvalidOptionValueException>(() => new AqMD3("PXI0::1::INSTR", false, false, "Simulate=maybe"));
            Assert.Throws<InvalidOptionValueException>(() => new AqMD3("PXI0::1::INSTR", false, false, "Simulate=true, Speed=1"));
            Assert.Throws<OutOfRangeException>(() => new AqMD3("PXI0::1::INSTR", false, false, "Simulate=true, DriverSetup= Model=XYZ"));
            Assert.Throws<InvalidOperationException>(() => new AqMD3("", false, false));
        }

        [Fact]
        public void ModelsAndFamilies_RefuseWhatTheyDoNotSupport()
        {
            // This model has eight channels and no DDC cores, and it refuses both DDC collections
            // and zero suppression.
            using (AqMD3 summit = JobTests.Open("U5309A"))
            {
                Assert.Throws<OperationNotSupportedException>(() => summit.Acquisition.CreateDDCWaveformCollectionComplexSampleInt16(0, 0));
                Assert.Throws<OperationNotSupportedException>(() => summit.Channels["Channel1"].ZeroSuppress.Threshold = 3);
                Assert.Equal(8, summit.Channels.Count);
                Assert.Equal(0, summit.DDCCores.Count);
            }
            // This model refuses zero suppression and peak detection, yet it stores a baseline
            // pulse threshold and reads it back.
            using (AqMD3 resort = JobTests.Open("SA240P"))
            {
                Assert.Throws<OperationNotSupportedException>(() => resort.Channels["Channel1"].ZeroSuppress.Threshold = 3);
                Assert.Throws<OperationNotSupportedException>(() => resort.Channels["Channel1"].PeakDetection.RisingDelta = 3);
                resort.Channels["Channel1"].BaselineCorrection.PulseThreshold = 3;
                Assert.Equal(3, resort.Channels["Channel1"].BaselineCorrection.PulseThreshold);
            }
            using (AqMD3 other = JobTests.Open("SA220E"))
            {
                // A missing module option raises its own exception type rather than
                // OperationNotSupportedException.
                Assert.Throws<ZennoVex.Nimbus.ModuleOptionRequiredException>(() => other.Acquisition.CreateDDCRawWaveformCollectionInt32(0, 0));
            }
        }

        [Fact]
        public void RepeatedCapabilities_AreLookedUpByExactNameAsTheSameInstance()
        {
            using (AqMD3 driver = JobTests.Open())
            {
                // Assert.Same shows that a repeated lookup returns the same object. The lowercase
                // name that follows is refused, so names are matched with case.
                Assert.Same(driver.Channels["Channel1"], driver.Channels["Channel1"]);
                Assert.Throws<SelectorNameException>(() => driver.Channels["channel1"]);
                // A null name raises ArgumentException, not SelectorNameException.
                Assert.Throws<ArgumentException>(() => driver.Trigger.Sources[null]);
                Assert.Throws<SelectorNameException>(() => driver.LogicDevices["LogicDevice1"].MemoryBanks["IFDL1"]);
                // Seen through the class-compliant interface, the arm source collection is empty.
                Assert.Empty(((IIviDigitizer)driver).Arm.Sources);
            }
        }

        [Fact]
        public void ClosedSession_RefusesEveryNode()
        {
            // The child nodes are taken before Dispose, so the later asserts show that nodes a
            // caller still holds also refuse use once the session is closed.
            AqMD3 driver = JobTests.Open();
            IAqMD3Channel channel = driver.Channels["Channel1"];
            IAqMD3LogicDeviceMemoryBank bank = driver.LogicDevices["LogicDevice1"].MemoryBanks["MemoryBank1"];
            IAqMD3Acquisition acquisition = driver.Acquisition;
            driver.Dispose();
            Assert.Throws<ObjectDisposedException>(() => channel.Range);
            Assert.Throws<ObjectDisposedException>(() => bank.FIFOModeEnabled = true);
            Assert.Throws<ObjectDisposedException>(() => acquisition.Initiate());
            Assert.Throws<ObjectDisposedException>(() => driver.DriverOperation);
            // A second Dispose must not throw; the fact fails if it does.
            driver.Dispose();
        }

        [Fact]
        public void Values_TheInstrumentRefusesLeaveTheSettingsUnchanged()
        {
            using (AqMD3 driver = JobTests.Open())
            {
                IAqMD3Channel channel = driver.Channels["Channel1"];
                // A range of 0 is refused, and so is a Configure call with values this model
                // refuses. Range still reads 1.0 afterwards, which shows that the refused
                // Configure changed nothing.
                Assert.Throws<OutOfRangeException>(() => channel.Range = 0);
                Assert.Throws<OutOfRangeException>(() => channel.Configure(2.0, 0.0, VerticalCoupling.Gnd, true));
                Assert.Equal(1.0, channel.Range);
                Assert.Throws<OutOfRangeException>(() => driver.Acquisition.SampleRate = 1e10);
                Assert.Throws<OutOfRangeException>(() => driver.Trigger.ActiveSource = "Internal9");
                // With range checking off, 20 is stored as given, so these refusals come from
                // range checking.
                driver.DriverOperation.RangeCheck = false;
                channel.Range = 20;
                Assert.Equal(20, channel.Range);
            }
            // RangeCheck is turned off through the option suffix here, so zero averages is
            // accepted and read back.
            using (AqMD3 driver = JobTests.Open("U5303A", ", RangeCheck=false"))
            {
                driver.Acquisition.NumberOfAverages = 0;
                Assert.Equal(0, driver.Acquisition.NumberOfAverages);
            }
        }

        [Fact]
        public void Fetch_RefusesMissingDataWrongModesAndContainersNotMadeByTheDriver()
        {
            using (AqMD3 driver = JobTests.Open())
            {
                IAqMD3Channel channel = driver.Channels["Channel2"];
                // With no acquisition made and a null container, the fetch raises
                // InvalidOperationException.
                Assert.Throws<InvalidOperationException>(() => channel.Measurement.FetchWaveform((IWaveform<double>)null));
                // A record of 2^30 points is accepted when configured and refused only by
                // ApplySetup or Initiate, so the check waits for setup.
                driver.Acquisition.ConfigureAcquisition(1, 1L << 30, 1e9);
                Assert.Throws<OutOfRangeException>(() => driver.Acquisition.ApplySetup());
                Assert.Throws<OutOfRangeException>(() => driver.Acquisition.Initiate());
                driver.Acquisition.ConfigureAcquisition(2, 100, 1e9);
                driver.Acquisition.Initiate();
                // A 50-point waveform cannot hold a 100-point record.
                Assert.Throws<OutOfRangeException>(() => channel.Measurement.FetchWaveform(driver.Acquisition.CreateWaveformDouble(50)));
                Assert.Throws<InvalidOperationException>(() => channel.Measurement.FetchAccumulatedWaveform(0, 2, 0, 100, (IAqMD3AccumulatedWaveformCollection<double>)null));
                // Two records were acquired and five are asked for from index 1, so only record 1
                // is valid and ValidWaveformCount is 1.
                IWaveformCollection<short> records = channel.MultiRecordMeasurement.FetchMultiRecordWaveform(1, 5, 0, 100, driver.Acquisition.CreateWaveformCollectionInt16(5, 100));
                Assert.Equal(1, records.ValidWaveformCount);
                // A collection the driver did not create is refused, even though it implements the
                // interface.
                Assert.Throws<OperationNotSupportedException>(() => driver.Streams["StreamCh1"].FetchDataInt32(4, new ForeignElements()));
            }
        }

        [Fact]
        public void SimulatedDDCSettings_AreForgottenWhenAttributesAreInvalidated()
        {
            using (AqMD3 driver = JobTests.Open())
            {
                // After invalidation the simulated value reads 0, so it was held only in the
                // attribute cache.
                driver.DDCCores["DDCCore2"].CenterFrequency = 3e6;
                driver.DriverOperation.InvalidateAllAttributes();
                Assert.Equal(0, driver.DDCCores["DDCCore2"].CenterFrequency);
            }
        }

        [Fact]
        public void Files_LoadOnlyWhatASaveWrote()
        {
            using (AqMD3 driver = JobTests.Open("SA220P"))
            {
                string missing = JobTests.TempFile();
                // TempFile gives a path with no file written, and both loaders report it as
                // IOException.
                Assert.Throws<IOException>(() => driver.Calibration.LoadFromFile(missing));
                Assert.Throws<IOException>(() => driver.LogicDevices["LogicDevice1"].LoadFromFile(missing));
                // Saving a store that holds nothing raises InvalidOperationException, and saving
                // the EEPROM generation store raises OutOfRangeException.
                Assert.Throws<InvalidOperationException>(() => driver.Private.PrivateStores["Store1"].SaveToFile(missing));
                Assert.Throws<OutOfRangeException>(() => driver.Private.PrivateStores.EepromModuleGeneration.SaveToFile(missing));

                string text = JobTests.TempFile();
                File.WriteAllText(text, "not a store");
                // A file that exists but was not written by a save is refused as
                // OutOfRangeException, so loaders check the content and not only that the file is
                // there.
                Assert.Throws<OutOfRangeException>(() => driver.Private.PrivateStores["Store1"].LoadFromFile(text));
                Assert.Throws<OutOfRangeException>(() => driver.Calibration.LoadFromFile(text));
                File.Delete(text);
                // An unknown calibration key raises InvalidOperationException.
                Assert.Throws<InvalidOperationException>(() => driver.Private.PrivateCalibration.GetCalibrationValueInt32("unknown"));
            }
        }

        /// <summary>Stream elements that the driver did not make.</summary>
        private sealed class ForeignElements : IAqMD3StreamElements<int>
        {
            /// <summary>
            /// Every member returns zero or an empty array, because only the fact that the driver
            /// did not make this object matters to the fetch.
            /// </summary>
            public long AvailableElements { get { return 0; } }
            public long FirstValidElement { get { return 0; } }
            public long ActualElements { get { return 0; } }
            public long Capacity { get; set; }
            public int[] GetAllElements() { return new int[0]; }
            public int this[long index] { get { return 0; } }
        }
    }
}
