using Xunit;

namespace Tests.DB
{
    public class StringsTests
    {
        [Fact]
        public void StringTablesGiveTheirIdsAndHiddenIdsStayUndecoded()
        {
            var hidden = Strings.CommentatorLines.HRPt2Success_GoneJustEnough;
            Assert.Equal(unchecked((int)3197494167u), hidden.Id);
            Assert.Equal("0xbe95e397", hidden.GetLocalizedString().ToString());

            Assert.Equal(0x29000d8, Strings.UserProfile.UserProfileTitle.Id);
            Assert.Equal("CloseTagOut_OutOfThere", Strings.CommentatorLines.CloseTagOut_OutOfThere.GetLocalizedString().ToString());
            Assert.Equal("UserProfile", new Strings.UserProfile().Name);
        }
    }
}
