/*
 * Checks that Comparators' prefix and equality tests ignore case, and that a suffix or a longer
 * string does not match.
 */
using Xunit;

namespace Jalnora.Udm.Layers.Common.Tests
{
	public class ComparatorsTests
	{
		[Fact]
		public void NameComparisonsIgnoreCase()
		{
			Assert.True(Comparators.BeginsWith("KnowledgeBase", "kNOWLEDGE"));
			Assert.False(Comparators.BeginsWith("KnowledgeBase", "Base"));
			Assert.True(Comparators.CompareNoCase("UdmModel", "UDMMODEL"));
			Assert.False(Comparators.CompareNoCase("UdmModel", "UdmModels"));
		}
	}
}
