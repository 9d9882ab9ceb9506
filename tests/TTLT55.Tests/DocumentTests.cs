/*
 * Checks each of the 23 type codes in Types by loading its schema template and requiring a first
 * TEN_TAI_LIEU field under the "TTLT55-" plus type key. It then saves an empty document of that
 * type and requires that Save returns true and that a file exists at its DocumentID.
 */
using System.IO;
using Xunit;

namespace TTLT55.Tests
{
	/// <summary>The document types: their schemas, and saving and reading documents as the data-entry screen does.</summary>
	[Collection("Program")]
	public class DocumentTests
	{
		public static readonly string[] Types = { "1.1", "1.1.1", "1.1.2", "1.2", "1.3", "1.3.1", "1.4", "1.5", "1.6", "1.7", "1.8", "1.9", "1.10", "1.11", "1.12", "1.13", "1.14", "1.15", "1.16", "1.17", "1.18", "1.19", "3.1" };

		public DocumentTests(ProgramFixture program) { }

		[Fact]
		public void EveryTypesSchemaLoadsAndAnEmptyDocumentOfItSavesValid()
		{
			foreach (string type in Types)
			{
				schema.Template template = new schema.Template(type);
				Assert.NotNull(template.FieldList.GetField("TEN_TAI_LIEU", "TTLT55-" + type, 1));
				Document.Business.Document document = new Document.Business.Document(type);
				Assert.True(document.Save(), type);
				Assert.True(File.Exists(document.DocumentID), type);
			}
		}
	}
}
