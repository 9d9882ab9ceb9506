using System;

namespace EFiling.Security.Exceptions
{
	#region AuthenticationException
	/// <summary>
	/// Represents the exception that occurs when there is a problem in the authentication layer.
	/// This is the base class for all exceptions in the authentication class library.
	/// </summary>
	public class AuthenticationException : System.ApplicationException
	{

		#region constructor - (overload 1)

		/// <summary>
		/// Initializes a new instance of
		/// <see cref="EFiling.Security.Exceptions.AuthenticationException">AuthenticationException</see>
		/// class.
		/// </summary>
		public AuthenticationException() {}

		#endregion

		#region constructor - (overload 2)

		/// <summary>
		/// Initializes a new instance of
		/// <see cref="EFiling.Security.Exceptions.AuthenticationException">AuthenticationException</see>
		/// class.
		/// </summary>
		/// <param name="Message">Error message</param>
		public AuthenticationException(string Message) : base(Message) {}

		#endregion

		#region constructor - (overload 3)

		/// <summary>
		/// Initializes a new instance of
		/// <see cref="EFiling.Security.Exceptions.AuthenticationException">AuthenticationException</see>
		/// class.
		/// </summary>
		/// <param name="si">SerializationInfo</param>
		/// <param name="sc">StreamingContext</param>
		public AuthenticationException(System.Runtime.Serialization.SerializationInfo si,
									   System.Runtime.Serialization.StreamingContext sc) : base(si, sc) {}

		#endregion

		#region constructor - (overload 4)

		/// <summary>
		/// Initializes a new instance of
		/// <see cref="EFiling.Security.Exceptions.AuthenticationException">AuthenticationException</see>
		/// class.
		/// </summary>
		/// <param name="Message">Error message</param>
		/// <param name="InnerException">Exception that triggered this exception</param>
		public AuthenticationException(string Message, Exception InnerException) : base(Message, InnerException) {}

		#endregion
	}
	#endregion
}
