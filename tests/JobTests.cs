/*
 * Exercises the driver end to end through its public members, with one xUnit fact per area:
 * session and locking, identity, channels, acquisition, containers, fetching, DDC cores, triggers,
 * clocks, calibration, processing, streaming, user control, logic devices, control IOs, monitoring
 * values and private service access. Most facts open a simulated session through Open, where the
 * option string picks the model, and dispose it in a using block, so each fact works on its own
 * driver instance. Order inside a fact matters: settings are written, the acquisition is
 * configured and initiated, and only then are records fetched or status read. Wave tables,
 * calibration data, firmware images and stores go through temporary files from TempFile, which the
 * fact deletes once it has used them.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using AqMD3CommonTypes;
using Ivi.Digitizer;
using Ivi.Driver;
using Xunit;
using Bridge = Calvaza.AqMD3.Bridge;

namespace Calvaza.AqMD3.Tests
{
    /// <summary>One test for each job of the driver, run as a program uses the library.</summary>
    public class JobTests
    {
        /// <summary>
        /// Builds a simulated session for a model. Options are appended directly after
        /// "Simulate=true", so they must begin with a comma. For example, Open("X", ",
        /// RangeCheck=false") gives "Simulate=true, RangeCheck=false, DriverSetup= Model=X".
        /// DriverSetup comes last, so everything after it belongs to the setup text.
        /// </summary>
        internal static AqMD3 Open(string model = "U5303A", string options = "")
        {
            return new AqMD3("PXI0::1::INSTR", true, false, "Simulate=true" + options + ", DriverSetup= Model=" + model);
        }

        /// <summary>
        /// Returns a fresh path in the temp folder. The "N" format gives 32 hex digits with no
        /// hyphens, so parallel facts do not collide. The file is not created here; callers write
        /// it and delete it.
        /// </summary>
        internal static string TempFile()
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
        }

        /// <summary>
        /// Covers both constructor forms, option parsing, the session lock across threads, and the
        /// rule that a closed session refuses further use.
        /// </summary>
        [Fact]
        public void Session_OpensWithEachConstructorAndRefusesUseAfterClose()
        {
            // The short constructor has no option string, so Simulate stays false; the descriptor
            // is echoed back and the model falls back to the default one.
            using (AqMD3 instrument = new AqMD3("PXI0::1::INSTR", true, true))
            {
                Assert.False(instrument.DriverOperation.Simulate);
                Assert.Equal("PXI0::1::INSTR", instrument.DriverOperation.IOResourceDescriptor);
                Assert.Equal("U5303A", instrument.Identity.InstrumentModel);
            }

            // The full constructor takes a lock type and an access key ahead of the options. Each
            // option listed here is checked back through DriverOperation below.
            AqMD3 driver = new AqMD3("PXI0::1::INSTR", true, true, LockType.AppDomain, "jobs",
                "Simulate=true, RangeCheck=false, Cache=false, QueryInstrStatus=true, RecordCoercions=true, InterchangeCheck=false, DriverSetup= Model=SA220P, Trace=false");
            IIviDriverOperation operation = driver.DriverOperation;
            Assert.True(operation.Simulate);
            Assert.False(operation.RangeCheck);
            Assert.False(operation.Cache);
            Assert.True(operation.QueryInstrumentStatus);
            // DriverSetup is everything after "DriverSetup=", with the leading space dropped, so
            // the trailing Trace=false stays part of it.
            Assert.Equal("Model=SA220P, Trace=false", operation.DriverSetup);
            Assert.Equal("SA220P", driver.Identity.InstrumentModel);
            // Cache was off from the option string; this shows it can still be changed on an open
            // session.
            operation.Cache = true;
            Assert.True(operation.Cache);

            // The main thread takes the lock first. The reader thread then blocks on a plain
            // property read, and the second Lock call with a 50 ms timeout has to give up.
            IIviDriverUtility utility = driver.Utility;
            IIviDriverLock held = utility.Lock();
            long seen = 0;
            Exception refused = null;
            Thread reader = new Thread(() => seen = driver.Acquisition.RecordSize);
            Thread locker = new Thread(() => { try { utility.Lock(PrecisionTimeSpan.FromSeconds(0.05)); } catch (Exception e) { refused = e; } });
            reader.Start();
            locker.Start();
            // A 100 ms join that returns false proves the reader is still blocked by the held
            // lock, not just slow to start.
            Assert.False(reader.Join(100));
            locker.Join();
            // The timed Lock must fail with MaxTimeExceededException rather than wait forever or
            // succeed while the lock is held.
            Assert.IsType<MaxTimeExceededException>(refused);
            held.Unlock();
            // Once the lock is released, the blocked read completes and returns the default record
            // size of 1024.
            Assert.True(reader.Join(1000));
            Assert.Equal(1024, seen);

            // After Close, member access and a second Close both throw ObjectDisposedException. A
            // Dispose that follows Close is expected not to throw.
            driver.Close();
            Assert.Throws<ObjectDisposedException>(() => driver.Identity);
            Assert.Throws<ObjectDisposedException>(() => driver.Close());
            driver.Dispose();
        }

        /// <summary>
        /// Checks the identity strings, instrument info and utility calls on a session opened with
        /// range checking turned off.
        /// </summary>
        [Fact]
        public void Identity_InstrumentInfoAndUtility()
        {
            using (AqMD3 driver = Open("U5303A", ", RangeCheck=false"))
            {
                IIviDriverIdentity identity = driver.Identity;
                Assert.Equal("Calvaza", identity.InstrumentManufacturer);
                Assert.Equal("AqMD3", identity.Identifier);
                Assert.Equal("Calvaza", identity.Vendor);
                Assert.Equal("1.0.0", identity.Revision);
                Assert.NotEmpty(identity.Description);
                Assert.Equal("2.2.12", identity.InstrumentFirmwareRevision);
                // The supported model list is compared in order, so the order of the list is part
                // of the contract.
                Assert.Equal(new[] { "U5303A", "U5309A", "U5310A", "SA220P", "SA240P", "SA220E", "SA230P" }, identity.GetSupportedInstrumentModels());
                Assert.Contains("IviDigitizer", identity.GetGroupCapabilities());

                IAqMD3InstrumentInfo info = driver.InstrumentInfo;
                Assert.StartsWith("SIM", info.SerialNumberString);
                Assert.Contains("DDC", info.Options);
                Assert.Equal(12, info.NbrADCBits);
                Assert.Equal("Simulated I/O", info.IOVersion);
                // This model does not report a chassis number, so the property throws instead of
                // returning a placeholder.
                Assert.Throws<OperationNotSupportedException>(() => info.ChassisNumber);

                SelfTestResult result = driver.Utility.SelfTest();
                Assert.Equal(0, result.Code);
                // A result code of 0 means a pass, and the message is expected to mention the
                // channel count.
                Assert.Contains("2 channels", result.Message);

                // RecordSize is changed to 64 so that both resets can be seen returning it to the
                // default of 1024.
                driver.Acquisition.RecordSize = 64;
                driver.Utility.Reset();
                Assert.Equal(1024, driver.Acquisition.RecordSize);
                // With range checking off, setting Range to 20 must not throw. The repeat after
                // ResetWithDefaults, together with the RangeCheck assertion, shows that neither
                // reset restores the RangeCheck option.
                driver.Channels["Channel1"].Range = 20;
                driver.Acquisition.RecordSize = 64;
                driver.Utility.ResetWithDefaults();
                Assert.Equal(1024, driver.Acquisition.RecordSize);
                driver.Channels["Channel1"].Range = 20;
                Assert.False(driver.DriverOperation.RangeCheck);
            }
        }

        /// <summary>
        /// Checks channel configuration and that the IVI-class channel view is the same object as
        /// the driver's own channel.
        /// </summary>
        [Fact]
        public void Channels_ConfigureThroughTheDriverAndItsIviMirror()
        {
            using (AqMD3 driver = Open("U5310A"))
            {
                // Channel names enumerate in order, and this model has two channels.
                Assert.Equal(new[] { "Channel1", "Channel2" }, driver.Channels.Select(channel => channel.Name));
                IAqMD3Channel channel = driver.Channels["Channel2"];
                // Configure sets range, offset, coupling and enabled in one call; each value is
                // read back below.
                channel.Configure(0.5, 0.1, VerticalCoupling.AC, false);
                Assert.Equal(0.5, channel.Range);
                Assert.Equal(0.1, channel.Offset);
                Assert.Equal(VerticalCoupling.AC, channel.Coupling);
                Assert.False(channel.Enabled);
                channel.InputImpedance = 1e6;
                Assert.Equal(1e6, channel.InputImpedance);
                channel.Filter.Configure(1e3, 2e8);
                Assert.Equal(2e8, channel.Filter.MaxFrequency);
                Assert.Equal("Input2", channel.ConnectorName);
                // A time-interleaved list naming the other channel is stored and read back
                // unchanged.
                channel.TimeInterleavedChannelList = "Channel1";
                Assert.Equal("Channel1", channel.TimeInterleavedChannelList);

                // Indexing through the IVI interface returns the same instance, so a write through
                // either view shows up in the other. The coupling values map between the two enum
                // types.
                IIviDigitizerChannel mirror = ((IIviDigitizer)driver).Channels["Channel2"];
                Assert.Same(channel, mirror);
                mirror.Coupling = Ivi.Digitizer.VerticalCoupling.DC;
                Assert.Equal(VerticalCoupling.DC, channel.Coupling);
                mirror.Enabled = true;
                Assert.True(channel.Enabled);
                Assert.Equal(Ivi.Digitizer.VerticalCoupling.DC, mirror.Coupling);
            }
        }

        /// <summary>
        /// Walks the acquisition through configuration, a run that cannot trigger, an abort, and a
        /// run that completes, including the TSR flags.
        /// </summary>
        [Fact]
        public void Acquisition_ConfiguresInitiatesWaitsAndReportsStatus()
        {
            using (AqMD3 driver = Open())
            {
                IAqMD3Acquisition acquisition = driver.Acquisition;
                // ConfigureAcquisition takes records, record size and sample rate; here that is 4
                // records of 512 points at 8e8 samples per second.
                acquisition.ConfigureAcquisition(4, 512, 8e8);
                Assert.Equal(4, acquisition.NumberOfRecordsToAcquire);
                Assert.Equal(512, acquisition.RecordSize);
                Assert.Equal(8e8, acquisition.SampleRate);
                Assert.Equal(1, acquisition.MinRecordSize);
                // 256L << 20 is 268,435,456 samples per channel.
                Assert.Equal(256L << 20, acquisition.MaxSamplesPerChannel);
                // The expected size is records × (points + 16). With 4 records of 100 points that
                // gives 4 × 116 = 464, so 16 extra elements are reserved per record.
                Assert.Equal(4 * (100 + 16), acquisition.QueryMinWaveformMemory(16, 4, 0, 100));
                acquisition.Mode = AcquisitionMode.Averager;
                Assert.Equal(AcquisitionMode.Averager, acquisition.Mode);
                acquisition.ApplySetup();

                // External1 gets no trigger in this fact, so Initiate leaves the acquisition
                // waiting and a 10 ms wait must end in MaxTimeExceededException.
                driver.Trigger.ActiveSource = "External1";
                acquisition.Initiate();
                Assert.Equal(AcquisitionStatusResult.True, acquisition.Status.IsWaitingForTrigger);
                Assert.Equal(AcquisitionStatusResult.False, acquisition.Status.IsIdle);
                Assert.Throws<MaxTimeExceededException>(() => acquisition.WaitForAcquisitionComplete(10));
                // Abort returns the acquisition to idle and leaves no acquired records.
                acquisition.Abort();
                Assert.Equal(AcquisitionStatusResult.True, acquisition.Status.IsIdle);
                Assert.Equal(0, acquisition.NumberOfAcquiredRecords);

                // Internal1 triggers at once, so all 4 configured records are present when the
                // wait returns.
                driver.Trigger.ActiveSource = "Internal1";
                acquisition.TSR.Enabled = true;
                acquisition.Initiate();
                acquisition.WaitForAcquisitionComplete(100);
                Assert.Equal(4, acquisition.NumberOfAcquiredRecords);
                Assert.True(acquisition.TSR.IsAcquisitionComplete);
                // The assertion that follows expects MemoryOverflowOccurred to be set after
                // Continue.
                acquisition.TSR.Continue();
                Assert.True(acquisition.TSR.MemoryOverflowOccurred);
            }
        }

        /// <summary>
        /// Checks that each Create method sizes its container from the current acquisition settings
        /// when given 0, and from the argument otherwise.
        /// </summary>
        [Fact]
        public void Containers_AreSizedFromTheAcquisitionSettings()
        {
            using (AqMD3 driver = Open())
            {
                IAqMD3Acquisition acquisition = driver.Acquisition;
                acquisition.ConfigureAcquisition(3, 200, 1e9);
                IWaveform<double> waveform = acquisition.CreateWaveformDouble(0);
                // A requested size of 0 is expected to give the same capacity as
                // QueryMinWaveformMemory for one record of the configured 200 points.
                Assert.Equal(acquisition.QueryMinWaveformMemory(64, 1, 0, 200), waveform.Capacity);
                // At 1e9 samples per second, one point spans 1 ns.
                Assert.Equal(1e-9, waveform.IntervalPerPoint.TotalSeconds);
                // An explicit size of 100 gives a capacity of 116, the same 100 + 16 padding that
                // QueryMinWaveformMemory uses.
                Assert.Equal(116, acquisition.CreateWaveformSByte(100).Capacity);
                // With zeros, the record count comes from the acquisition (3 records) and the
                // per-waveform capacity from its record size (200 points).
                Assert.Equal(3, acquisition.CreateWaveformCollectionInt16(0, 0).WaveformCount);
                Assert.Equal(200, acquisition.CreateWaveformCollectionInt32(0, 0).WaveformCapacity);
                Assert.Equal(3, acquisition.CreateAccumulatedWaveformCollectionDouble(0, 0).WaveformCount);
                Assert.Equal(3, acquisition.CreateDDCWaveformCollectionComplexSampleInt16(0, 0).WaveformCount);
                // A nonzero count, here 5, takes the place of the 3 configured records.
                Assert.Equal(5, acquisition.CreateDDCRawWaveformCollectionInt16(5, 0).WaveformCount);
                Assert.Equal(10, acquisition.CreateDataElementsInt32(10).Capacity);
                Assert.Equal(20, acquisition.CreateStreamElementsInt32(20).Capacity);
            }
        }

        /// <summary>
        /// Fetches one record in several sample types and as multiple records, then checks scale,
        /// offset, timing, storage separation, averaging and rejection of bad containers.
        /// </summary>
        [Fact]
        public void Fetch_ReturnsScaledTimedRecords()
        {
            using (AqMD3 driver = Open())
            {
                IAqMD3Channel channel = driver.Channels["Channel1"];
                // Range 0.5 and offset 0.05 determine the scale and offset asserted on the fetched
                // codes below.
                channel.Configure(0.5, 0.05, VerticalCoupling.DC, true);
                driver.Acquisition.ConfigureAcquisition(3, 100, 1e9);
                PrecisionDateTime before = PrecisionDateTime.Now;
                driver.Acquisition.Initiate();
                driver.Acquisition.WaitForAcquisitionComplete(100);

                // Passing null asks the fetch to allocate a container. The cast picks which typed
                // overload runs, and that overload decides the sample type.
                IWaveform<double> volts = channel.Measurement.FetchWaveform((IWaveform<double>)null);
                IWaveform<short> codes = channel.Measurement.FetchWaveform((IWaveform<short>)null);
                Assert.Equal(100, codes.ValidPointCount);
                // A 16-bit code spans the 0.5 range in 65536 steps, so Scale is 0.5 / 65536, about
                // 7.63e-6 V per code.
                Assert.Equal(0.5 / 65536, codes.Scale);
                Assert.Equal(0.05, codes.Offset);
                Assert.Equal(1e-9, codes.IntervalPerPoint.TotalSeconds);
                // Scaling a code gives the same value the double fetch returns for that point, to
                // 4 decimal places.
                Assert.Equal(volts[10], codes.GetScaled(10), 4);
                // A value inside the range sits within half the range of the offset: 0.05 ± 0.25,
                // from -0.2 to 0.3.
                Assert.InRange(volts[10], 0.05 - 0.25, 0.05 + 0.25);
                // The trigger time is at or after the moment just before Initiate. The value is
                // floored because only whole seconds are compared.
                Assert.True(codes.TriggerTime.SecondsSinceEpoch >= Math.Floor(before.SecondsSinceEpoch));

                IWaveform<sbyte> bytes = channel.Measurement.FetchWaveform((IWaveform<sbyte>)null);
                // An 8-bit code spans the same 0.5 range in 256 steps.
                Assert.Equal(0.5 / 256, bytes.Scale);
                // ReadWaveform runs an acquisition and fetches it in one call, with 0.1 s as the
                // time limit.
                IWaveform<int> read = channel.Measurement.ReadWaveform(PrecisionTimeSpan.FromSeconds(0.1), (IWaveform<int>)null);
                Assert.Equal(100, read.ValidPointCount);

                // This fetches records 0 to 2 starting at offset 10 and taking 50 points each.
                IWaveformCollection<double> records = channel.MultiRecordMeasurement.FetchMultiRecordWaveform(0, 3, 10, 50, (IWaveformCollection<double>)null);
                Assert.Equal(3, records.ValidWaveformCount);
                Assert.Equal(50, records[2].ValidPointCount);
                // Offset 10 at 1 ns per point puts the record's start time at 10 ns.
                Assert.Equal(10e-9, records[0].StartTime.TotalSeconds, 12);
                // Element 20 of a record fetched from offset 10 is point 30, so it must match
                // point 30 of the earlier full read.
                Assert.Equal(read.GetScaled(30), records[0][20], 4);
                double next = records[1][0];
                // Writing 50 elements at index 40 goes past record 0's 50 valid points. Record 1's
                // first value must stay unchanged, which shows the records do not share storage
                // that a write can overrun.
                records[0].PutElements(40, new double[50]);
                Assert.Equal(next, records[1][0]);
                // A container created for one record cannot take two, so the fetch throws
                // InvalidOperationException.
                Assert.Throws<InvalidOperationException>(() => channel.MultiRecordMeasurement.FetchMultiRecordWaveform(1, 2, 0, 50, driver.Acquisition.CreateWaveformCollectionDouble(1, 50)));
                // The same holds for points: a container with 40 points per record cannot take 50.
                Assert.Throws<InvalidOperationException>(() => channel.MultiRecordMeasurement.FetchMultiRecordWaveform(0, 1, 10, 50, driver.Acquisition.CreateWaveformCollectionDouble(1, 40)));

                // In averager mode with 8 averages, an accumulated fetch returns sums, and the
                // plain fetch below returns the codes of the same record.
                driver.Acquisition.Mode = AcquisitionMode.Averager;
                driver.Acquisition.NumberOfAverages = 8;
                driver.Acquisition.Initiate();
                IAqMD3AccumulatedWaveformCollection<int> sums = channel.Measurement.FetchAccumulatedWaveform(0, 1, 0, 100, (IAqMD3AccumulatedWaveformCollection<int>)null);
                codes = channel.Measurement.FetchWaveform(codes);
                Assert.Equal(8, sums.ActualAverages);
                // Each summed value is 8 times the single-record code, for example 8 × c at point
                // 5.
                Assert.Equal(8 * codes[5], sums[0][5]);
                // Scaling a sum divides by the actual averages, so it matches the scaled single
                // code to 9 decimal places.
                Assert.Equal(codes.GetScaled(5), sums[0].GetScaled(5), 9);
                // The record holds points 0 to 99, so index 100 throws on both read and write.
                Assert.Throws<OutOfRangeException>(() => sums[0][100]);
                Assert.Throws<OutOfRangeException>(() => sums[0][100] = 1);
                Assert.Throws<InvalidOperationException>(() => channel.Measurement.FetchAccumulatedWaveform(1, 2, 0, 100, driver.Acquisition.CreateAccumulatedWaveformCollectionInt32(1, 100)));

                // A waveform type the driver did not create is rejected with ArgumentException.
                Assert.Throws<ArgumentException>(() => channel.Measurement.FetchWaveform(new ForeignWaveform()));
            }
        }

        [Fact]
        public void DDCCores_ConfigureAndFetchComplexAndRawData()
        {
            // In simulation the DDC settings stay in the driver; without it they reach the instrument.
            using (AqMD3 driver = new AqMD3("PXI0::1::INSTR", true, false, "Simulate=false, DriverSetup= Model=U5303A"))
            {
                // Each setting is read back right after being written. The settings here are what
                // the simulated complex data below depends on.
                IAqMD3DDCCore core = driver.DDCCores["DDCCore1"];
                core.CenterFrequency = 9e6;
                core.DataSource = "Channel2";
                core.DecimationNumerator = 4;
                core.LOInitialPhase = 90;
                Assert.Equal(9e6, core.CenterFrequency);
                Assert.Equal("Channel2", core.DataSource);
                Assert.Equal(4, core.DecimationNumerator);
                Assert.Equal(90, core.LOInitialPhase);

                // Three 64-point records at 1e9 samples per second; the fetches below read 2 of
                // them.
                driver.Acquisition.ConfigureAcquisition(3, 64, 1e9);
                driver.Acquisition.Initiate();
                IAqMD3DDCWaveformCollection<AqMD3ComplexSampleInt16> complex = core.FetchMultiRecordWaveform(0, 2, 0, 64, (IAqMD3DDCWaveformCollection<AqMD3ComplexSampleInt16>)null);
                Assert.Equal(2, complex.ValidWaveformCount);
                Assert.Equal(64, complex[1].ValidPointCount);
                // Decimation 4 at 1 ns per input sample gives 4 ns per complex point.
                Assert.Equal(4e-9, complex[0].IntervalPerPoint.TotalSeconds, 15);
                AqMD3ComplexSampleInt16 sample = complex[0][0], next = complex[0][1];
                // The test bounds the I/Q magnitude to a narrow window, so both parts must be
                // present and consistently scaled.
                Assert.InRange(Math.Sqrt(sample.I * (double)sample.I + sample.Q * (double)sample.Q), 6552, 6555);
                double turn = Math.Atan2(next.Q, next.I) - Math.Atan2(sample.Q, sample.I);
                // The phase advance between two consecutive points should be 2π × (20e6 − 9e6) ×
                // 4e-9, about 0.2765 rad. IEEERemainder wraps the measured difference into −π to π
                // before the comparison.
                Assert.Equal(2 * Math.PI * (20e6 - 9e6) * 4e-9, Math.IEEERemainder(turn, 2 * Math.PI), 1e-3);
                // Index 64 is one past the last point of a 64-point record, so writing there
                // throws.
                Assert.Throws<OutOfRangeException>(() => complex[0][64] = sample);
                // A collection built for one record cannot receive two, as with the other fetches.
                Assert.Throws<InvalidOperationException>(() => core.FetchMultiRecordWaveform(1, 2, 0, 64, driver.Acquisition.CreateDDCWaveformCollectionComplexSampleInt16(1, 64)));

                IAqMD3DDCRawWaveformCollection<int> raw = core.FetchMultiRecordRawWaveform(0, 2, 0, 64, (IAqMD3DDCRawWaveformCollection<int>)null);
                Assert.Equal(2, raw.ValidWaveformCount);
                // A collection built for 3 records enumerates only the 2 valid waveforms.
                Assert.Equal(2, core.FetchMultiRecordRawWaveform(0, 2, 0, 64, driver.Acquisition.CreateDDCRawWaveformCollectionInt32(3, 128)).Count());
                Assert.Equal(sample.I, raw[0][0]);
                Assert.Equal(sample.Q, raw[0][1]);
                // 64 complex points take 2 × 64 = 128 raw elements.
                Assert.Equal(128, ((AqMD3DDCRawWaveform<int>)raw[0]).Data.Count);
                // Indexes 0 to 127 are valid, so 128 throws on both read and write.
                Assert.Throws<OutOfRangeException>(() => raw[0][128]);
                Assert.Throws<OutOfRangeException>(() => raw[0][128] = 1);
                // After the first valid element moves to 2, GetAllElements returns 2 + 128 = 130
                // elements, including the 2 ahead of the valid data.
                raw[0].FirstValidElement = 2;
                Assert.Equal(130, raw[0].GetAllElements().Length);
            }
        }

        /// <summary>
        /// Covers trigger timing, output routing, per-source edge and magnitude settings as seen
        /// through both views, self-trigger generation, software triggering, and loading custom
        /// wave files.
        /// </summary>
        [Fact]
        public void Trigger_SourcesOutputAndSoftwareTrigger()
        {
            using (AqMD3 driver = Open())
            {
                IAqMD3Trigger trigger = driver.Trigger;
                // The order is two internal sources followed by the external one.
                Assert.Equal(new[] { "Internal1", "Internal2", "External1" }, trigger.Sources.Select(source => source.Name));
                trigger.Delay = 1e-6;
                trigger.Holdoff = 2e-6;
                trigger.Output.Enabled = true;
                trigger.Output.Source = "Internal2";
                Assert.Equal(1e-6, trigger.Delay);
                Assert.Equal(2e-6, trigger.Holdoff);
                Assert.True(trigger.Output.Enabled);
                Assert.Equal("Internal2", trigger.Output.Source);

                IAqMD3TriggerSource internal2 = trigger.Sources["Internal2"];
                // Edge and magnitude keep separate slopes but share one level. Magnitude.Configure
                // runs last, so Level reads 0.1 rather than 0.15, while Type stays Edge.
                internal2.Edge.Configure(0.15, Bridge.TriggerSlope.Negative);
                internal2.Hysteresis = 0.01;
                internal2.Coupling = Bridge.TriggerCoupling.AC;
                internal2.Magnitude.Configure(0.1, 0.02, Bridge.TriggerSlope.Positive);
                Assert.Equal(0.1, internal2.Level);
                Assert.Equal(Bridge.TriggerSlope.Negative, internal2.Edge.Slope);
                Assert.Equal(Bridge.TriggerSlope.Positive, internal2.Magnitude.Slope);
                Assert.Equal(Bridge.TriggerType.Edge, internal2.Type);

                // The IVI view reports the same coupling and edge slope through the IVI enum
                // types.
                IIviDigitizerTriggerSource mirror = ((IIviDigitizer)driver).Trigger.Sources["Internal2"];
                Assert.Equal(Ivi.Digitizer.TriggerCoupling.AC, mirror.Coupling);
                Assert.Equal(Ivi.Digitizer.Slope.Negative, mirror.Edge.Slope);
                // Setting a window trigger through the IVI view throws
                // OperationNotSupportedException.
                Assert.Throws<OperationNotSupportedException>(() => mirror.Type = Ivi.Digitizer.TriggerType.Window);

                IAqMD3TriggerSource external = trigger.Sources["External1"];
                // Configure takes frequency, duty cycle and slope; here that is 1e6 Hz with a 25
                // duty cycle on a positive slope.
                external.SelfTrigger.SquareWave.Configure(1e6, 25, Bridge.TriggerSlope.Positive);
                Assert.Equal(25, external.SelfTrigger.SquareWave.DutyCycle);
                // External1 needs a trigger from outside, so the acquisition waits until the
                // self-trigger starts generating.
                trigger.ActiveSource = "External1";
                driver.Acquisition.Initiate();
                Assert.Equal(AcquisitionStatusResult.True, driver.Acquisition.Status.IsWaitingForTrigger);
                external.SelfTrigger.InitiateGeneration();
                Assert.Equal(AcquisitionStatusResult.False, driver.Acquisition.Status.IsWaitingForTrigger);
                external.SelfTrigger.AbortGeneration();
                driver.Acquisition.Initiate();
                // With generation stopped, one software trigger completes one record.
                trigger.SendSoftwareTrigger();
                Assert.Equal(1, driver.Acquisition.NumberOfAcquiredRecords);

                string wave = TempFile();
                // The wave file holds one time per line; these three lines parse.
                File.WriteAllLines(wave, new[] { "0", "1e-6", "3e-6" });
                external.SelfTrigger.CustomWave.LoadConfigurationFile(wave);
                File.WriteAllLines(wave, new[] { "0", "not-a-time" });
                // A line that is not a number throws OutOfRangeException, and the message quotes
                // the bad text so it can be found in the file.
                Assert.Contains("'not-a-time'", Assert.Throws<OutOfRangeException>(() => external.SelfTrigger.CustomWave.LoadConfigurationFile(wave)).Message);
                File.Delete(wave);
            }
        }

        /// <summary>
        /// Covers reference and sample clock routing, temperature units, and how TimeReference.Time
        /// sets the trigger time base.
        /// </summary>
        [Fact]
        public void Clocks_TimeReferenceAndTemperature()
        {
            using (AqMD3 driver = Open("SA230P"))
            {
                driver.ReferenceOscillator.Configure(ReferenceOscillatorSource.External, 100e6);
                Assert.Equal(ReferenceOscillatorSource.External, driver.ReferenceOscillator.Source);
                Assert.Equal(100e6, driver.ReferenceOscillator.ExternalFrequency);
                Assert.Equal(Ivi.Digitizer.ReferenceOscillatorSource.External, ((IIviDigitizer)driver).ReferenceOscillator.Source);
                // Configure takes source, external frequency and divider; the divider of 2 is read
                // back.
                driver.SampleClock.Configure(SampleClockSource.External, 5e8, 2);
                Assert.Equal(SampleClockSource.External, driver.SampleClock.Source);
                Assert.Equal(2, driver.SampleClock.ExternalDivider);
                driver.SampleClock.OutputEnabled = true;
                Assert.True(driver.SampleClock.OutputEnabled);

                double celsius = driver.Temperature.BoardTemperature;
                driver.Temperature.Units = TemperatureUnits.Kelvin;
                // Switching the units to Kelvin adds 273.15 to the Celsius reading, checked to 6
                // decimal places.
                Assert.Equal(celsius + 273.15, driver.Temperature.BoardTemperature, 6);
                // In the same units, the channel temperature is expected to be 0.5 above the board
                // temperature.
                Assert.Equal(driver.Channels["Channel1"].Temperature - 0.5, driver.Temperature.BoardTemperature, 6);

                // In Immediate mode, the time counter takes the new value as soon as it is set. A
                // time 1000 s in the past therefore yields trigger times that lie a few seconds at
                // most after that value.
                driver.TimeReference.ResetMode = Bridge.TimeResetMode.Immediate;
                PrecisionDateTime epoch = PrecisionDateTime.Now.AddSeconds(-1000);
                driver.TimeReference.Time = epoch;
                driver.Acquisition.Initiate();
                IWaveform<double> waveform = driver.Channels["Channel1"].Measurement.FetchWaveform((IWaveform<double>)null);
                // Whole seconds and fractional seconds are subtracted separately to give the
                // trigger time relative to the set time.
                double shift = waveform.TriggerTime.SecondsSinceEpoch + waveform.TriggerTime.SecondsFractional - epoch.SecondsSinceEpoch - epoch.SecondsFractional;
                Assert.InRange(shift, 0, 5);
                // Time can be written but not read back; reading it throws
                // OperationNotSupportedException.
                Assert.Throws<OperationNotSupportedException>(() => driver.TimeReference.Time);
            }
        }

        /// <summary>
        /// Checks the IsRequired flag across calibration, cancel and reload, and that a saved file
        /// restores calibration values that were overwritten.
        /// </summary>
        [Fact]
        public void Calibration_SelfCalibrateSaveLoadAndCancel()
        {
            using (AqMD3 driver = Open("SA240P"))
            {
                IAqMD3Calibration calibration = driver.Calibration;
                // A new session needs calibration until SelfCalibrate has run.
                Assert.True(calibration.IsRequired);
                calibration.SelfCalibrate();
                Assert.False(calibration.IsRequired);
                calibration.Equalization = CalibrationEqualization.SharpRollOff;
                Assert.Equal(CalibrationEqualization.SharpRollOff, calibration.Equalization);
                calibration.TargetVoltageEnabled = true;
                driver.Channels["Channel3"].CalibrationTargetVoltage = 0.2;
                Assert.Equal(0.2, driver.Channels["Channel3"].CalibrationTargetVoltage);
                // The gain is stored before saving, so that after it is overwritten with 2.0 the
                // reload can be seen restoring it.
                double gain = driver.Private.PrivateCalibration.GetCalibrationValueReal64("Channel3.Gain");

                string file = TempFile();
                calibration.SaveToFile(file);
                // Cancel marks calibration as required again; loading the saved file clears the
                // flag.
                calibration.Cancel();
                Assert.True(calibration.IsRequired);
                driver.Private.PrivateCalibration.SetCalibrationValueReal64("Channel3.Gain", 2.0);
                calibration.LoadFromFile(file);
                File.Delete(file);
                Assert.False(calibration.IsRequired);
                Assert.Equal(gain, driver.Private.PrivateCalibration.GetCalibrationValueReal64("Channel3.Gain"));
            }
        }

        /// <summary>
        /// Configures the accumulation, peak-detection, baseline and zero-suppress options on two
        /// models, and checks the inverted output of a simulated record.
        /// </summary>
        [Fact]
        public void Processing_AccumulationPeakDetectionZeroSuppressAndInversion()
        {
            using (AqMD3 summit = Open())
            {
                IAqMD3Channel channel = summit.Channels["Channel1"];
                // NSA.Configure takes enabled, threshold and noise base, and each is read back.
                channel.Accumulation.NSA.Configure(true, 12, 3);
                Assert.True(channel.Accumulation.NSA.Enabled);
                Assert.Equal(12, channel.Accumulation.NSA.Threshold);
                Assert.Equal(3, channel.Accumulation.NSA.NoiseBase);
                // Accumulation baseline correction takes mode, high and low thresholds, and a
                // fourth value; ThresholdLow reads back −100.
                channel.Accumulation.BaselineCorrection.Configure(BaselineCorrectionMode.Continuous, 100, -100, 5);
                Assert.Equal(BaselineCorrectionMode.Continuous, channel.Accumulation.BaselineCorrection.Mode);
                Assert.Equal(-100, channel.Accumulation.BaselineCorrection.ThresholdLow);
                channel.PeakDetection.Configure(7, 9, true);
                Assert.Equal(9, channel.PeakDetection.FallingDelta);
                summit.Acquisition.NumberOfAverages = 16;
                Assert.Equal(16, summit.Acquisition.NumberOfAverages);

                PrecisionDateTime epoch = PrecisionDateTime.Now;
                // Setting the time reference to now lets t below be computed relative to it.
                summit.TimeReference.Time = epoch;
                channel.DataInversionEnabled = true;
                summit.Acquisition.ConfigureAcquisition(1, 50, 1e9);
                summit.Acquisition.Initiate();
                IWaveform<double> inverted = channel.Measurement.FetchWaveform((IWaveform<double>)null);
                // t is the trigger time relative to the set epoch. It anchors the expected phase
                // of the simulated signal at point 0.
                double t = inverted.TriggerTime.SecondsSinceEpoch - epoch.SecondsSinceEpoch + inverted.TriggerTime.SecondsFractional - epoch.SecondsFractional;
                // With inversion on, point p is expected to equal −0.1 × sin(2π × 1e7 × (t + p × 1
                // ns)) within 2e-4. At t = 0 and p = 25, for example, that is −0.1 × sin(π/2) =
                // −0.1.
                Assert.All(Enumerable.Range(0, 50), p => Assert.Equal(-0.1 * Math.Sin(2 * Math.PI * 1e7 * (t + p * 1e-9)), inverted[p], 2e-4));
            }
            using (AqMD3 resort = Open("SA220P"))
            {
                IAqMD3Channel channel = resort.Channels["Channel2"];
                // The channel-level baseline correction on this model takes mode, a count, pulse
                // polarity and digital offset. It is separate from the accumulation baseline
                // correction used above.
                channel.BaselineCorrection.Configure(BaselineCorrectionMode.BetweenAcquisitions, 40, BaselineCorrectionPulsePolarity.Positive, -3);
                Assert.Equal(BaselineCorrectionPulsePolarity.Positive, channel.BaselineCorrection.PulsePolarity);
                Assert.Equal(-3, channel.BaselineCorrection.DigitalOffset);
                channel.ZeroSuppress.Threshold = 20;
                channel.ZeroSuppress.Hysteresis = 2;
                channel.ZeroSuppress.PreGateSamples = 8;
                Assert.Equal(20, channel.ZeroSuppress.Threshold);
                Assert.Equal(8, channel.ZeroSuppress.PreGateSamples);
                // The zero-suppress thresholds take effect only through this data reduction mode.
                resort.Acquisition.DataReductionMode = DataReductionMode.ZeroSuppress;
                Assert.Equal(DataReductionMode.ZeroSuppress, resort.Acquisition.DataReductionMode);
            }
        }

        /// <summary>
        /// Checks stream names and settings, then that stream samples and markers follow the
        /// acquired records.
        /// </summary>
        [Fact]
        public void Streaming_FetchesSamplesAndMarkersOfAcquiredRecords()
        {
            using (AqMD3 driver = Open())
            {
                Assert.Equal(new[] { "StreamCh1", "StreamCh2", "StreamMarkers" }, driver.Streams.Select(stream => stream.Name));
                driver.Acquisition.Streaming.Mode = StreamingMode.Continuous;
                Assert.Equal(StreamingMode.Continuous, driver.Acquisition.Streaming.Mode);
                IAqMD3Stream samples = driver.Streams["StreamCh1"];
                Assert.Equal(Bridge.StreamType.Samples, samples.Type);
                Assert.True(samples.Enabled);
                Assert.Equal(16, samples.Samples.BitsPerSample);
                samples.Samples.DataTruncationBitCount = 4;
                Assert.Equal(4, samples.Samples.DataTruncationBitCount);
                Assert.Equal(32, driver.Streams["StreamMarkers"].Markers.BitsPerMarker);

                driver.Acquisition.ConfigureAcquisition(2, 100, 1e9);
                driver.Acquisition.Initiate();
                // Two records of 100 points make 200 samples. Taking 150 returns 150 and leaves 50
                // available.
                IAqMD3StreamElements<int> elements = samples.FetchDataInt32(150, null);
                Assert.Equal(150, elements.ActualElements);
                Assert.Equal(50, elements.AvailableElements);
                IAqMD3StreamElements<int> markers = driver.Streams["StreamMarkers"].FetchDataInt32(8, null);
                // Each record's marker takes 4 elements: element 0 holds the record index (0, then
                // 1 at element 4) and element 3 holds the record length.
                Assert.Equal(new[] { 0, 1 }, new[] { markers[0], markers[4] });
                Assert.Equal(100, markers[3]);

                driver.Acquisition.ConfigureAcquisition(2, 128, 1e9);
                driver.Acquisition.Initiate();
                elements = samples.FetchDataInt32(256, null);
                IWaveformCollection<short> codes = driver.Channels["Channel1"].MultiRecordMeasurement.FetchMultiRecordWaveform(0, 2, 0, 128, (IWaveformCollection<short>)null);
                // The stream carries record 0's codes followed by record 1's. Sample k maps to
                // record k / 128, point k % 128; for example k = 130 is record 1, point 2.
                Assert.Equal(Enumerable.Range(0, 256).Select(k => (int)codes[k / 128][k % 128]), Enumerable.Range(0, 256).Select(k => elements[k]));
                markers = driver.Streams["StreamMarkers"].FetchDataInt32(8, null);
                // The markers now report a length of 128 for the new record size.
                Assert.Equal(new[] { 0, 1, 128 }, new[] { markers[0], markers[4], markers[3] });
            }
        }

        /// <summary>
        /// Checks user-control trigger and counter settings, register access, the segmentation
        /// start/stop rule, and waiting for processing with and without a trigger.
        /// </summary>
        [Fact]
        public void UserControl_RegistersSegmentationAndProcessing()
        {
            using (AqMD3 driver = Open("U5310A"))
            {
                IAqMD3AcquisitionUserControl control = driver.Acquisition.UserControl;
                control.PreTrigger = 16;
                control.PostTrigger = 32;
                control.CountersMode = UserControlCountersMode.Streaming;
                control.TriggerSelection = UserControlTriggerSelection.Digital;
                Assert.Equal(16, control.PreTrigger);
                Assert.Equal(UserControlCountersMode.Streaming, control.CountersMode);
                Assert.Equal(UserControlTriggerSelection.Digital, control.TriggerSelection);
                Assert.True(control.ConnectorToUserCoreLatency > 0);
                // A control register holds a written value and returns it on read.
                control.WriteControlRegisterInt32(0x40, 0x1234);
                Assert.Equal(0x1234, control.ReadControlRegisterInt32(0x40));

                control.StartSegmentation();
                // Starting segmentation again while it runs throws InvalidOperationException, so
                // StopSegmentation must come before the next start.
                Assert.Throws<InvalidOperationException>(() => control.StartSegmentation());
                control.StopSegmentation();

                driver.Trigger.ActiveSource = "External1";
                control.StartProcessing(UserControlProcessingType.Type1);
                // With External1 active, nothing triggers, so the wait ends in
                // MaxTimeExceededException.
                Assert.Throws<MaxTimeExceededException>(() => control.WaitForProcessingComplete("LogicDevice1", 1, 20));
                driver.Trigger.ActiveSource = "Internal1";
                driver.Acquisition.Initiate();
                // Internal1 with Initiate gives processing a trigger, so the same wait now
                // completes.
                control.WaitForProcessingComplete("LogicDevice1", 1, 20);
                control.StopProcessing(UserControlProcessingType.Type1);
            }
        }

        /// <summary>
        /// Checks register and indirect memory access, buffer addresses, firmware loading, stream
        /// playback, and that memory-bank settings are kept per device.
        /// </summary>
        [Fact]
        public void LogicDevices_RegistersMemoryFirmwareAndMemoryBanks()
        {
            using (AqMD3 driver = Open())
            {
                Assert.Equal(new[] { "LogicDevice1", "LogicDevice2" }, driver.LogicDevices.Select(device => device.Name));
                IAqMD3LogicDevice device = driver.LogicDevices["LogicDevice2"];
                device.WriteRegisterInt32(0x10, 77);
                Assert.Equal(77, device.ReadRegisterInt32(0x10));
                // The indirect address counts elements: writing 5, 6, 7 at 100 puts 6 at 101, so
                // reading 2 from 101 returns 6 and 7.
                device.WriteIndirectInt32(3, 100, 3, new[] { 5, 6, 7 });
                IAqMD3DataElements<int> memory = device.ReadIndirectInt32(3, 101, 2, null);
                Assert.Equal(new[] { 6, 7 }, new[] { memory[0], memory[1] });
                device.ConfigureBufferAddresses(1, new BufferAddresses(0x1000, 0x1FFF));
                Assert.Equal(0x1FFF, device.GetBufferAddresses(1).Limit);

                // The version is captured before loading, so the load can be seen changing it.
                CoreVersion factory = device.GetCoreVersion(LogicDeviceCore.DDR3A);
                string firmware = TempFile();
                File.WriteAllText(firmware, "user firmware image");
                device.LoadFromFile(firmware);
                File.Delete(firmware);
                Assert.NotEqual(factory.VersionString, device.GetCoreVersion(LogicDeviceCore.DDR3A).VersionString);

                device.WriteStreamWaveformInt16(0, new short[] { 1, 2, 3 });
                device.PlaybackStreamWaveforms();
                device.StreamMode = LogicDeviceStreamMode.Emulation;
                Assert.Equal(LogicDeviceStreamMode.Emulation, device.StreamMode);

                Assert.Equal(new[] { "MemoryBank1", "MemoryBank2" }, device.MemoryBanks.Select(bank => bank.Name));
                IAqMD3LogicDeviceMemoryBank bank = device.MemoryBanks["MemoryBank2"];
                bank.AccessMode = LogicDeviceMemoryBankAccessMode.Read;
                bank.FIFOModeEnabled = true;
                Assert.Equal(LogicDeviceMemoryBankAccessMode.Read, bank.AccessMode);
                // The same bank on the other device keeps Write mode, which shows that bank
                // settings belong to each device.
                Assert.Equal(LogicDeviceMemoryBankAccessMode.Write, driver.LogicDevices["LogicDevice1"].MemoryBanks["MemoryBank2"].AccessMode);
            }
        }

        [Fact]
        public void ControlIOs_SignalsAndAnalogLevel()
        {
            // AvailableSignals is one comma-separated string, so it is split before the membership
            // check.
            using (AqMD3 driver = Open("SA220E"))
            {
                IAqMD3ControlIO io = driver.ControlIOs["ControlIO2"];
                Assert.Contains("Out-TriggerOutput", io.AvailableSignals.Split(','));
                io.Signal = "Out-TriggerOutput";
                Assert.Equal("Out-TriggerOutput", io.Signal);
                io.AnalogOut.Level = 250;
                Assert.Equal(250, io.AnalogOut.Level);
                // This model has three control IOs.
                Assert.Equal(3, driver.ControlIOs.Count);
            }
        }

        [Fact]
        public void MonitoringValues_ReportValuesWithinTheirLimits()
        {
            using (AqMD3 driver = Open())
            {
                // BoardTemperature is reported in "C" and matches the Temperature reading, which
                // is in its default units here.
                IAqMD3MonitoringValue temperature = driver.InstrumentInfo.MonitoringValues["BoardTemperature"];
                Assert.Equal("C", temperature.Unit);
                Assert.Equal(driver.Temperature.BoardTemperature, temperature.CurrentValue, 6);
                IAqMD3MonitoringValue supply = driver.InstrumentInfo.MonitoringValues["Supply3V3"];
                Assert.Equal("V", supply.Unit);
                // The supply value lies between its own low and high limits.
                Assert.InRange(supply.CurrentValue, supply.LimitLow, supply.LimitHigh);
            }
        }

        [Fact]
        public void Private_RegistersCalibrationValuesStepsFirmwareAndStores()
        {
            using (AqMD3 driver = Open("SA220P"))
            {
                // The password is set before any of the private register, calibration, firmware or
                // store calls below.
                IAqMD3Private service = driver.Private;
                service.PrivateAccessPassword = "service";
                service.WriteReg32(1, 0x20, 42);
                Assert.Equal(42, service.ReadReg32(1, 0x20));
                // Burst addresses count bytes: 0x100 + 4 = 0x104 is the second 32-bit word, so
                // reading 2 from there returns 2 and 3.
                service.WriteBurstInt32(2, 0x100, new[] { 1, 2, 3 });
                IAqMD3DataElements<int> burst = service.ReadBurstInt32(2, 0x104, 2, null);
                Assert.Equal(new[] { 2, 3 }, new[] { burst[0], burst[1] });

                IAqMD3PrivatePrivateCalibration calibration = service.PrivateCalibration;
                calibration.SetCalibrationValueInt32("count", 3);
                calibration.SetCalibrationValueString("label", "bench");
                calibration.SetCalibrationValueBoolean("done", true);
                calibration.SetCalibrationArrayReal64("curve", new[] { 0.5, 1.5 });
                Assert.Equal(3, calibration.GetCalibrationValueInt32("count"));
                Assert.Equal("bench", calibration.GetCalibrationValueString("label"));
                Assert.True(calibration.GetCalibrationValueBoolean("done"));
                Assert.Equal(2, calibration.GetCalibrationArraySize("curve"));
                double[] curve = null;
                // The array is passed by ref as null and is expected to come back filled with the
                // stored values.
                calibration.GetCalibrationArrayReal64("curve", ref curve);
                Assert.Equal(new[] { 0.5, 1.5 }, curve);
                calibration.UserSignal = "Channel1";
                Assert.Equal("Channel1", calibration.UserSignal);

                IAqMD3PrivateCalibrationStep step = calibration.PrivateCalibrationSteps["Gain"];
                step.SetParamReal64("a", 1.25);
                step.SetParamReal64("b", 2.5);
                step.SetParamString("mode", "fast");
                // In this step, Execute stores a + b = 1.25 + 2.5 = 3.75 as Result and counts runs
                // in Executions.
                step.Execute();
                Assert.Equal(3.75, step.GetParamReal64("Result"));
                Assert.Equal(1, step.GetParamInt32("Executions"));
                string data = TempFile();
                // Characterize writes one name=value line per parameter, including the string
                // parameter.
                step.Characterize(data);
                Assert.Contains("mode=fast", File.ReadAllLines(data));
                File.Delete(data);

                string image = TempFile();
                File.WriteAllText(image, "firmware");
                service.PrivateFirmwares["Firmware1"].LoadFromFile(image);
                File.Delete(image);

                IAqMD3PrivateStore store = service.PrivateStores["Store1"];
                store.BarCode = "B-17";
                store.SerialNumber = "S-1";
                // LoadFromAttributes copies BarCode and SerialNumber into the store before
                // SaveToFile writes it. Changing BarCode afterwards does not alter the saved file.
                store.LoadFromAttributes();
                string file = TempFile();
                store.SaveToFile(file);
                store.BarCode = "changed";
                service.PrivateStores["Store2"].LoadFromFile(file);
                // LoadFromFile fills Store2 from the file, and ReadAttributes copies that content
                // into its properties, so BarCode reads "B-17" rather than "changed".
                service.PrivateStores["Store2"].ReadAttributes();
                File.Delete(file);
                Assert.Equal("B-17", service.PrivateStores["Store2"].BarCode);

                IAqMD3PrivateStoresEepromModuleGeneration eeprom = service.PrivateStores.EepromModuleGeneration;
                eeprom.SerialNumber = "MY1234";
                eeprom.Options = "M02";
                string module = TempFile();
                // The EEPROM file holds name=value lines, so the serial number appears as its own
                // line.
                eeprom.SaveToFile(module);
                Assert.Contains("SerialNumber=MY1234", File.ReadAllLines(module));
                File.Delete(module);
            }
        }

        /// <summary>A waveform that the driver did not make.</summary>
        private sealed class ForeignWaveform : IWaveform<double>
        {
            /// <summary>
            /// A stub that is never backed by driver storage. Its members return zeros or empty
            /// arrays and keep nothing, because only its type is used: the fetch in
            /// Fetch_ReturnsScaledTimedRecords must reject it with ArgumentException.
            /// </summary>
            public double Offset { get; set; }
            public double Scale { get; set; }
            /// <summary>
            /// Writes through the indexer are discarded.
            /// </summary>
            public double this[long index] { get { return 0; } set { } }
            public double[] GetAllElements() { return new double[0]; }
            /// <summary>
            /// The returned array has the requested length but holds only zeros.
            /// </summary>
            public double[] GetElements(long index, long count) { return new double[count]; }
            public double GetScaled(long index) { return 0; }
            public double[] GetScaled(long index, long count) { return new double[count]; }
            public void PutElements(double[] data) { }
            public void PutElements(long index, double[] data) { }
            public void PutElements(long index, ArraySegment<double> segment) { }
            public long FirstValidPoint { get; set; }
            public long ValidPointCount { get; set; }
            public long Capacity { get; set; }
            public bool ContainsInvalidElement { get; set; }
            public bool ContainsOutOfRangeElement { get; set; }
            public PrecisionDateTime TriggerTime { get; set; }
            /// <summary>
            /// The time properties return default values and cannot be set.
            /// </summary>
            public PrecisionTimeSpan StartTime { get { return new PrecisionTimeSpan(); } }
            public PrecisionTimeSpan EndTime { get { return new PrecisionTimeSpan(); } }
            public PrecisionTimeSpan TotalTime { get { return new PrecisionTimeSpan(); } }
            public PrecisionTimeSpan IntervalPerPoint { get { return new PrecisionTimeSpan(); } }
            /// <summary>
            /// None of the Configure overloads store anything.
            /// </summary>
            public void Configure(PrecisionTimeSpan intervalPerPoint) { }
            public void Configure(PrecisionTimeSpan intervalPerPoint, long validPointCount) { }
            public void Configure(PrecisionTimeSpan startTime, PrecisionTimeSpan intervalPerPoint) { }
            public void Configure(PrecisionTimeSpan startTime, PrecisionTimeSpan intervalPerPoint, long validPointCount) { }
            public void Configure(PrecisionTimeSpan startTime, PrecisionTimeSpan intervalPerPoint, PrecisionDateTime triggerTime) { }
            public void Configure(PrecisionTimeSpan startTime, PrecisionTimeSpan intervalPerPoint, long validPointCount, PrecisionDateTime triggerTime) { }
        }
    }
}
