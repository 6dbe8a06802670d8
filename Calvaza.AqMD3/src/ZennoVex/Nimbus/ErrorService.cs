/*
 * Creates the exceptions that driver code throws, without throwing them itself. Each factory
 * formats a message and returns the exception. Two factories take their message templates from
 * NclResources, and the other messages are fixed in this file. ModuleOptionRequiredException
 * covers an operation that needs an instrument option the instrument lacks.
 */
using System;
using Ivi.Driver;

namespace ZennoVex.Nimbus
{
    /// <summary>Builds the exceptions that driver members throw.</summary>
    internal static class ErrorService
    {
        internal static Exception OperationNotSupported(string context, string member)
        {
            // The arguments fill the NclResources template in order: context as {0} and member as
            // {1}.
            return new OperationNotSupportedException(String.Format(NclResources.OperationNotSupported, context, member));
        }

        internal static Exception OperationNotSupportedForModel(string className, string methodName, string model)
        {
            return new OperationNotSupportedException(String.Format(NclResources.OperationNotSupportedForModel, className, methodName, model));
        }

        internal static Exception ValueNotSupported(string name, string value)
        {
            // Here name fills {0} and value fills {1}. For example, ValueNotSupported("Model",
            // "X") gives "The value 'X' of Model is not supported."
            return new ValueNotSupportedException(String.Format("The value '{1}' of {0} is not supported.", name, value));
        }

        internal static Exception UnexpectedResponse(string message)
        {
            return new UnexpectedResponseException(message);
        }

        /// <summary>A waveform or collection not made by this driver cannot take its data.</summary>
        internal static Exception InvalidWaveformDataType()
        {
            return new ArgumentException("The waveform was not created by this driver.", "waveform");
        }
    }

    /// <summary>An operation needs an instrument option that this instrument lacks.</summary>
    public class ModuleOptionRequiredException : Exception
    {
        public ModuleOptionRequiredException(string operation, string option)
            : base(String.Format("{0} needs the instrument option {1}.", operation, option))
        {
        }
    }
}
