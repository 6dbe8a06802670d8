/*
 * Native driver calls return a status, and these helpers turn a failed status into a managed
 * exception, move text across the native boundary as zero-terminated UTF-8, and read and write
 * attributes by type. Each attribute accessor fills an attribute id through
 * NativeMethods.WriteAttributeId and passes the node's session and InstanceName to the native read
 * or write. The returned status goes to Check, which asks CheckLastError for the recorded error.
 * Native text is decoded and freed once, in TakeString. Enum accessors reuse the 32-bit integer
 * pair with a cast, and transactions are started here and committed here.
 */
using System;
using System.Text;

namespace Calvaza.AqMD3.Bridge
{
    /// <summary>
    /// Native status checks, string marshalling and the attribute helpers that the instrument,
    /// its collections and its repeated capabilities share. Attributes are addressed by
    /// InstanceName: a repeated capability's full name, a collection's parent or null for the
    /// instrument.
    /// </summary>
    public abstract partial class Node
    {
        /// <summary>
        /// Turns a failed (negative) native status into an exception carrying the driver's
        /// message; a positive status is a size or a warning, not a failure.
        /// </summary>
        internal static void Check(int status)
        {
            // Only negative values count as failure, so Check(0) and Check(5) both return without
            // asking the driver anything.
            if (status < 0)
            {
                // The exception type comes from the status recorded by the driver, not from the
                // status passed in. If nothing is recorded, this returns and no exception is
                // thrown.
                CheckLastError();
            }
        }

        /// <summary>Throws if the last native call on this thread failed; used after void entry points.</summary>
        internal static unsafe void CheckLastError()
        {
            StdLib.BasicString message = default(StdLib.BasicString);
            StdLib.exception error = default(StdLib.exception);
            // Both locals start zeroed, so when the driver records no failure, Status stays 0 and
            // the method returns early.
            NativeMethods.ThrowIfFailed(&message, &error, null, 0, null);
            if (error.Status == 0)
            {
                return;
            }
            // The message is decoded and its native block freed before the switch, because every
            // case below throws.
            string text = TakeString(&message);
            // Any other non-zero status, including a positive one, falls to
            // InvalidOperationException. For example, -7 gives InvalidOperationException with the
            // driver's text.
            switch (error.Status)
            {
                case -2: throw new Ivi.Driver.OutOfRangeException(text);
                case -3: throw new Ivi.Driver.OperationNotSupportedException(text);
                case -4: throw new System.IO.IOException(text);
                case -5: throw new Ivi.Driver.MaxTimeExceededException(text);
                default: throw new InvalidOperationException(text);
            }
        }

        /// <summary>A zero-terminated UTF-8 copy to pin for a native call; null stays null.</summary>
        internal static byte[] Utf8(string text)
        {
            // The terminator is appended before encoding, so the array is one byte longer than the
            // text. For example, "ab" gives 3 bytes, and callers set Length to 2. A null array
            // pins as a null pointer.
            return text == null ? null : Encoding.UTF8.GetBytes(text + "\0");
        }

        /// <summary>Reads a native string and releases its text.</summary>
        internal static unsafe string TakeString(StdLib.BasicString* value)
        {
            // A missing buffer reads as an empty string rather than null.
            if (value->Data == null)
            {
                return string.Empty;
            }
            // Exactly Length bytes are decoded, so the terminator is excluded. The cast to int
            // bounds the usable length.
            string text = new string(value->Data, 0, (int)value->Length, Encoding.UTF8);
            NativeMethods.FreeBlock(value->Data);
            // Clearing Data makes a repeated call on the same value return empty instead of
            // freeing the block twice.
            value->Data = null;
            return text;
        }

        /// <summary>
        /// A native copy of a name, qualified by its parent's full name when there is one; the
        /// copy is released with NativeMethods.delete.
        /// </summary>
        internal static unsafe sbyte* CopyNativeName(API.InherentApi* session, string parentFullName, string name)
        {
            // A null parent is replaced by an empty string so both buffers pin to real pointers.
            // Whether the parent is actually used is signalled separately by the last argument of
            // the build call.
            byte[] parentText = Utf8(parentFullName ?? string.Empty);
            byte[] nameText = Utf8(name);
            fixed (byte* parentData = parentText)
            fixed (byte* nameData = nameText)
            {
                StdLib.BasicString parent = default(StdLib.BasicString);
                StdLib.BasicString queried = default(StdLib.BasicString);
                StdLib.BasicString output = default(StdLib.BasicString);
                parent.Data = (sbyte*)parentData;
                // Both lengths drop the terminator that Utf8 appended.
                parent.Length = parentText.Length - 1;
                queried.Data = (sbyte*)nameData;
                queried.Length = nameText.Length - 1;
                // The last argument is 1 only when a parent was given. A null result means the
                // build failed, and CheckLastError turns the recorded failure into an exception.
                if (NativeMethods.BuildSessionString(session, &parent, &queried, &output, parentFullName == null ? 0 : 1) == null)
                {
                    CheckLastError();
                }
                // Only the data pointer is returned. It belongs to the caller, and it stays valid
                // after the pins end because it points at native output, not at the pinned arrays.
                return output.Data;
            }
        }

        /// <summary>The per-record outputs of a multi-record fetch: one entry for each record asked for.</summary>
        internal static void AllocateRecordArrays(long numRecords, out long[] actualPoints, out long[] firstValidElement, out double[] initialXOffset, out double[] initialXTimeSeconds, out double[] initialXTimeFraction, out int[] flags)
        {
            // A zero or negative count yields zero-length arrays instead of the exception that new
            // long[-3] would raise. For example, numRecords = -3 gives six empty arrays.
            long count = numRecords > 0 ? numRecords : 0;
            actualPoints = new long[count];
            firstValidElement = new long[count];
            initialXOffset = new double[count];
            initialXTimeSeconds = new double[count];
            initialXTimeFraction = new double[count];
            flags = new int[count];
        }

        /// <summary>Commits the queued writes of a transaction and reports a failed commit.</summary>
        internal static unsafe void CommitTransaction(AttributeTransaction* transaction)
        {
            // The commit call's own result is not inspected. Any failure is read from the thread's
            // last error right after, so no other native call may come between these two lines.
            NativeMethods.CommitAttributeTransaction(transaction);
            CheckLastError();
        }

        /// <summary>Starts a transaction of attribute writes on this node's session.</summary>
        internal unsafe AttributeTransaction BeginTransaction()
        {
            AttributeTransaction transaction = default(AttributeTransaction);
            // Only the session is set. The zeroed item vector means the transaction starts empty
            // until Add*TransactionItem calls fill it through a pointer to this struct.
            transaction.Session = GetInherentApi();
            return transaction;
        }

        /// <summary>
        /// WriteAttributeId fills the local id from the numeric id, and its result is dereferenced
        /// and passed by value. The other typed getters and setters below follow the same pattern
        /// with a different value type.
        /// </summary>
        internal unsafe double GetAttributeViReal64(uint id)
        {
            UtilityApi.IviAttrId attributeId = default(UtilityApi.IviAttrId);
            double value;
            // ReadAttribute writes through the pointer into value, and Check throws before a
            // failed read could be returned.
            Check(NativeMethods.ReadAttribute(GetInherentApi(), InstanceName, *NativeMethods.WriteAttributeId(&attributeId, id), &value));
            return value;
        }

        internal unsafe void SetAttributeViReal64(uint id, double value)
        {
            UtilityApi.IviAttrId attributeId = default(UtilityApi.IviAttrId);
            Check(NativeMethods.WriteAttribute(GetInherentApi(), InstanceName, *NativeMethods.WriteAttributeId(&attributeId, id), value));
        }

        internal unsafe int GetAttributeViInt32(uint id)
        {
            UtilityApi.IviAttrId attributeId = default(UtilityApi.IviAttrId);
            int value;
            Check(NativeMethods.ReadAttribute(GetInherentApi(), InstanceName, *NativeMethods.WriteAttributeId(&attributeId, id), &value));
            return value;
        }

        internal unsafe void SetAttributeViInt32(uint id, int value)
        {
            UtilityApi.IviAttrId attributeId = default(UtilityApi.IviAttrId);
            Check(NativeMethods.WriteAttribute(GetInherentApi(), InstanceName, *NativeMethods.WriteAttributeId(&attributeId, id), value));
        }

        internal unsafe long GetAttributeViInt64(uint id)
        {
            UtilityApi.IviAttrId attributeId = default(UtilityApi.IviAttrId);
            long value;
            Check(NativeMethods.ReadAttribute(GetInherentApi(), InstanceName, *NativeMethods.WriteAttributeId(&attributeId, id), &value));
            return value;
        }

        internal unsafe void SetAttributeViInt64(uint id, long value)
        {
            UtilityApi.IviAttrId attributeId = default(UtilityApi.IviAttrId);
            Check(NativeMethods.WriteAttribute(GetInherentApi(), InstanceName, *NativeMethods.WriteAttributeId(&attributeId, id), value));
        }

        /// <summary>Booleans travel as a 16-bit value, non-zero meaning true.</summary>
        internal unsafe bool GetAttributeViBoolean(uint id)
        {
            UtilityApi.IviAttrId attributeId = default(UtilityApi.IviAttrId);
            // The ushort matches the 16-bit boolean the driver reads and writes.
            ushort value;
            Check(NativeMethods.ReadAttribute(GetInherentApi(), InstanceName, *NativeMethods.WriteAttributeId(&attributeId, id), &value));
            // Any non-zero value is true. For example, both 1 and 0xFFFF return true.
            return value != 0;
        }

        internal unsafe void SetAttributeViBoolean(uint id, bool value)
        {
            UtilityApi.IviAttrId attributeId = default(UtilityApi.IviAttrId);
            // True is always written as exactly 1 and false as 0.
            Check(NativeMethods.WriteAttribute(GetInherentApi(), InstanceName, *NativeMethods.WriteAttributeId(&attributeId, id), (ushort)(value ? 1 : 0)));
        }

        internal unsafe string GetAttributeString(uint id)
        {
            UtilityApi.IviAttrId attributeId = default(UtilityApi.IviAttrId);
            StdLib.BasicString value = default(StdLib.BasicString);
            Check(NativeMethods.ReadAttribute(GetInherentApi(), InstanceName, *NativeMethods.WriteAttributeId(&attributeId, id), &value));
            // The driver allocates the returned text; TakeString decodes it and frees it.
            return TakeString(&value);
        }

        internal unsafe void SetAttributeString(uint id, string value)
        {
            UtilityApi.IviAttrId attributeId = default(UtilityApi.IviAttrId);
            // A null value is sent as an empty string. Utf8(null) would return a null array, and
            // text.Length would then throw.
            byte[] text = Utf8(value ?? string.Empty);
            fixed (byte* data = text)
            {
                StdLib.BasicString native = default(StdLib.BasicString);
                native.Data = (sbyte*)data;
                native.Length = text.Length - 1;
                // The write happens inside the fixed block because the driver reads the pinned
                // bytes only during this call.
                Check(NativeMethods.WriteAttribute(GetInherentApi(), InstanceName, *NativeMethods.WriteAttributeId(&attributeId, id), &native));
            }
        }

        /// <summary>
        /// The enum accessors cast the raw 32-bit value without checking it, so a number the enum
        /// does not define comes back as an undefined enum value.
        /// </summary>
        internal VerticalCoupling GetAttributeVerticalCoupling(uint id)
        {
            return (VerticalCoupling)GetAttributeViInt32(id);
        }

        internal void SetAttributeVerticalCoupling(uint id, VerticalCoupling value)
        {
            SetAttributeViInt32(id, (int)value);
        }

        internal BaselineCorrectionMode GetAttributeBaselineCorrectionMode(uint id)
        {
            return (BaselineCorrectionMode)GetAttributeViInt32(id);
        }

        internal void SetAttributeBaselineCorrectionMode(uint id, BaselineCorrectionMode value)
        {
            SetAttributeViInt32(id, (int)value);
        }

        internal BaselineCorrectionPulsePolarity GetAttributeBaselineCorrectionPulsePolarity(uint id)
        {
            return (BaselineCorrectionPulsePolarity)GetAttributeViInt32(id);
        }

        internal void SetAttributeBaselineCorrectionPulsePolarity(uint id, BaselineCorrectionPulsePolarity value)
        {
            SetAttributeViInt32(id, (int)value);
        }

        internal TriggerCoupling GetTriggerCouplingAttribute(uint id)
        {
            return (TriggerCoupling)GetAttributeViInt32(id);
        }

        internal void SetTriggerCouplingAttribute(uint id, TriggerCoupling value)
        {
            SetAttributeViInt32(id, (int)value);
        }

        internal TriggerSlope GetTriggerSlopeAttribute(uint id)
        {
            return (TriggerSlope)GetAttributeViInt32(id);
        }

        internal void SetTriggerSlopeAttribute(uint id, TriggerSlope value)
        {
            SetAttributeViInt32(id, (int)value);
        }

        internal TriggerType GetTriggerTypeAttribute(uint id)
        {
            return (TriggerType)GetAttributeViInt32(id);
        }

        internal void SetTriggerTypeAttribute(uint id, TriggerType value)
        {
            SetAttributeViInt32(id, (int)value);
        }

        internal SelfTriggerMode GetSelfTriggerModeAttribute(uint id)
        {
            return (SelfTriggerMode)GetAttributeViInt32(id);
        }

        internal void SetSelfTriggerModeAttribute(uint id, SelfTriggerMode value)
        {
            SetAttributeViInt32(id, (int)value);
        }

        /// <summary>
        /// Stream type has a getter only; no matching setter is declared here.
        /// </summary>
        internal StreamType GetStreamTypeAttribute(uint id)
        {
            return (StreamType)GetAttributeViInt32(id);
        }

        internal LogicDeviceStreamMode GetStreamModeAttribute(uint id)
        {
            return (LogicDeviceStreamMode)GetAttributeViInt32(id);
        }

        internal void SetStreamModeAttribute(uint id, LogicDeviceStreamMode value)
        {
            SetAttributeViInt32(id, (int)value);
        }
    }
}
