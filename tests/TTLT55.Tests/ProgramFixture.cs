using Xunit;

namespace TTLT55.Tests
{
	/// <summary>Sets the user storage once, as Program.Main does, before anything touches User.</summary>
	public class ProgramFixture
	{
		public ProgramFixture()
		{
			Security.AuthenticationStorage.SetStorage(new Security.DataAccess.XMLStorage());
		}
	}

	[CollectionDefinition("Program")]
	public class ProgramCollection : ICollectionFixture<ProgramFixture> { }
}
