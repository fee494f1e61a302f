/*
 * Defines a serializable exception type with the four usual constructors; each one forwards its
 * arguments to Exception unchanged, and the type adds nothing else.
 */
using System;
using System.Runtime.Serialization;

namespace LanvaFen.EspaceExpert.SmartClient
{
	[Serializable]
	class InstallationException : Exception
	{
		public InstallationException()
		{
		}

		public InstallationException(string message) : base(message)
		{
		}

		public InstallationException(string message, Exception innerException) : base(message, innerException)
		{
		}

		protected InstallationException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
