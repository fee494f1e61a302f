/*
 * Defines a serializable exception type with the four usual constructors, each passing its
 * arguments straight to Exception and adding no state.
 */
using System;
using System.Runtime.Serialization;

namespace LanvaFen.EspaceExpert.SmartClient
{
	[Serializable]
	class FrameworkException : Exception
	{
		public FrameworkException()
		{
		}

		public FrameworkException(string message) : base(message)
		{
		}

		public FrameworkException(string message, Exception innerException) : base(message, innerException)
		{
		}

		protected FrameworkException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
