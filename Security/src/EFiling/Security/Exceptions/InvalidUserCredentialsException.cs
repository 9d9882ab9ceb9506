using System;

namespace EFiling.Security.Exceptions
{
	/// <summary>
	/// Represents the exception that occurs when user's credentials are invalid.
	/// </summary>
	public class InvalidUserCredentialsException: UserException
	{
		#region constructor - (overload 1)

		/// <summary>
		/// Initializes a new instance of
		/// <see cref="EFiling.Security.Exceptions.InvalidUserCredentialsException">InvalidUserCredentialsException</see> class.
		/// </summary>
		public InvalidUserCredentialsException() : base() {}

		#endregion

		#region constructor - (overload 2)

		/// <summary>
		/// Initializes a new instance of
		/// <see cref="EFiling.Security.Exceptions.InvalidUserCredentialsException">InvalidUserCredentialsException</see> class.
		/// </summary>
		/// <param name="Message">Error message</param>
		public InvalidUserCredentialsException(string Message) : base(Message) {}

		#endregion

		#region constructor - (overload 3)

		/// <summary>
		/// Initializes a new instance of
		/// <see cref="EFiling.Security.Exceptions.InvalidUserCredentialsException">InvalidUserCredentialsException</see> class.
		/// </summary>
		/// <param name="si">SerializationInfo</param>
		/// <param name="sc">StreamingContext</param>
		public InvalidUserCredentialsException(System.Runtime.Serialization.SerializationInfo si,
											   System.Runtime.Serialization.StreamingContext sc): base(si, sc) {}

		#endregion

		#region constructor - (overload 4)

		/// <summary>
		/// Initializes a new instance of
		/// <see cref="EFiling.Security.Exceptions.InvalidUserCredentialsException">InvalidUserCredentialsException</see> class.
		/// </summary>
		/// <param name="Message">Error message</param>
		/// <param name="InnerException">Exception that triggered this exception</param>
		public InvalidUserCredentialsException(string Message, Exception InnerException): base(Message, InnerException) {}

		#endregion
	}
}
