using System;

namespace EFiling.Security.Exceptions
{
	/// <summary>
	/// Represents the exception that occurs when there is a 'User specific' problem in the authentication layer.
	/// </summary>
	public class UserException : AuthenticationException
	{
		#region constructor - (overload 1)

		/// <summary>
		/// Initializes a new instance of
		/// <see cref="EFiling.Security.Exceptions.UserException">UserException</see> class.
		/// </summary>
		public UserException() {}

		#endregion

		#region constructor - (overload 2)

		/// <summary>
		/// Initializes a new instance of
		/// <see cref="EFiling.Security.Exceptions.UserException">UserException</see> class.
		/// </summary>
		/// <param name="Message">Error message</param>
		public UserException(string Message) : base(Message) {}

		#endregion

		#region constructor - (overload 3)

		/// <summary>
		/// Initializes a new instance of
		/// <see cref="EFiling.Security.Exceptions.UserException">UserException</see> class.
		/// </summary>
		/// <param name="si">SerializationInfo</param>
		/// <param name="sc">StreamingContext</param>
		public UserException(System.Runtime.Serialization.SerializationInfo si,
							 System.Runtime.Serialization.StreamingContext sc) : base(si, sc) {}

		#endregion

		#region constructor - (overload 4)

		/// <summary>
		/// Initializes a new instance of
		/// <see cref="EFiling.Security.Exceptions.UserException">UserException</see> class.
		/// </summary>
		/// <param name="Message">Error message</param>
		/// <param name="InnerException">Exception that triggered this exception</param>
		public UserException(string Message, Exception InnerException) : base(Message, InnerException) {}

		#endregion
	}
}
