using DorbeZo.Tools.AlbeZa.App.Licence;
using Xunit;

namespace AlbeZa.Tests {
	public class StartTests
	{
		[Fact]
		public void NewDesignerShowsTheNewMapTitleForAnAdministrator()
		{
			using (DesignerHarness designer = new DesignerHarness()) {
				Assert.Equal("NewMap - Intelligent map designer [Administrator]", designer.Form.Text);
			}
		}

		[Fact]
		public void LicenceRefusesATokenThatIsNotValid()
		{
			LicenceHandler licence = new LicenceHandler();
			Assert.False(licence.Validate("bm90IGEgdG9rZW4gZm9yIHRoaXMgbWFjaGluZQ=="));
			Assert.False(licence.Validate(""));
		}
	}
}
