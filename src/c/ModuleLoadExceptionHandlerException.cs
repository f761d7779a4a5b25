using System;
using System.Security;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;

namespace c {
	/// <summary>
	///  Represents the exception that is thrown when an unhandled exception occurs in an exception handler.
	/// </summary>
	[Serializable()]
	internal class ModuleLoadExceptionHandlerException : ModuleLoadException
	{
		#region Constants

		/// <summary>Format used by <see cref="c.ModuleLoadExceptionHandlerException.ToString"/>: exception type,
		/// message, primary (inner) exception and nested exception.</summary>
		const string formatString = 
			"\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";
		#endregion


		#region Fields
		private Exception md;
		#endregion
		
		#region Serialization
		/// <summary>
		///  Initializes a new instance of the <see cref="c.ModuleLoadExceptionHandlerException"/>  class with serialized
		///  data.
		/// </summary>
		/// <param name="info">The object that holds the serialized object data.</param>
		/// <param name="context">The contextual information about the source or destination.</param>		
		protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context) : 
			base(info, context)
			
		{
			// Restores the nested exception stored under the same key that GetObjectData writes.
			this.NestedException = (Exception)info.GetValue("NestedException", typeof(Exception));
		}
		#endregion
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="c.ModuleLoadExceptionHandlerException"/> class.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="innerException">The primary exception.</param>
		/// <param name="nestedException">The exception that was thrown while handling the primary exception.</param>
		public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) :
			base(message, innerException)
		{
			NestedException = nestedException;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the exception that was thrown while handling the primary exception.
		/// </summary>
		public Exception NestedException
		{
			get{ return md;}
			set{ md = value;}
		}

		#endregion
		
		#region Methods
		/// <summary>
		/// Converts the value of the current exception object to its string representation.
		/// </summary>
		/// <returns>
		/// A string representation of the current exception.
		/// </returns>	
		public override string ToString()
		{
			// Null message, inner or nested exceptions become empty strings, so Format never sees
			// null text.
			object[] args = new object[4];
			Type exceptionType = this.GetType();
			args[0] = exceptionType;

			if(this.Message != null)
			{
				args[1] = Message;
			}
			else
				args[1] = string.Empty;

			string innerExceptionString, nestedExceptionString;
			if(InnerException != null)
			{
				innerExceptionString = InnerException.ToString();
			}
			else
				innerExceptionString = string.Empty;

			if(NestedException != null)
			{
				nestedExceptionString = NestedException.ToString();
			}
			else
				nestedExceptionString = string.Empty;
			args[2] = innerExceptionString;
			args[3] = nestedExceptionString;
			return string.Format(formatString, args);
		}

		/// <summary>
		/// Sets the <see cref="System.Runtime.Serialization.SerializationInfo" /> with information about the
		/// exception, including the nested exception.
		/// </summary>
		/// <param name="info">
		/// The <see cref="System.Runtime.Serialization.SerializationInfo" /> that holds the serialized
		/// object data about the exception being thrown.
		/// </param>	
		/// <param name="context">
		/// The <see cref="System.Runtime.Serialization.StreamingContext" />  that contains contextual
		/// information about the source or destination.
		/// </param>
		[SecurityCritical]	
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			// The key must match the one read in the serialization constructor or the nested
			// exception is lost.
			info.AddValue("NestedException", this.NestedException, typeof(Exception));
		}
		#endregion
	}
}
