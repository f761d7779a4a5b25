using System;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;

namespace c
{
	/// <summary>
	///  Contains the exception that is thrown when the CLR is unable to load a C++/CLI module into memory.
	/// </summary>
	[Serializable()]	
	internal class ModuleLoadException : System.Exception
	{
		#region Constants
		
		/// <summary>
		/// Message prefix for a failure that happens while handling the first load failure.
		/// </summary>
		public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";
		
		#endregion
		
		#region Serialization
		/// <summary>
		///  Initializes a new instance of the <see cref="c.ModuleLoadException"/>  class with serialized data.
		/// </summary>
		/// <param name="info">The object that holds the serialized object data.</param>
		/// <param name="context">The contextual information about the source or destination.</param>
		protected ModuleLoadException(SerializationInfo info, StreamingContext context) : base(info, context)
		{}
		
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="c.ModuleLoadException"/> class with a specified error
		/// message and a reference to the inner exception that is the cause of this exception.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="innerException">
		/// The exception that is the cause of the <see cref="c.ModuleLoadException"/>.
		/// </param>
		public ModuleLoadException(string message, Exception innerException) : base(message, innerException)
		{}

		/// <summary>Initializes a new instance of the <see cref="c.ModuleLoadException"/> class with a specified
		/// error message.</summary>
		/// <param name="message">The message that describes the error.</param>
		public ModuleLoadException(string message) : base(message)
		{}
		#endregion
	}
}
