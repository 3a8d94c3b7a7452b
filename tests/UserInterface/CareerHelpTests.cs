using Ixtarex.Engine;
using UserInterface.Menus.Shared.Tutorial;
using Xunit;

namespace Tests.UserInterface
{
    /// <summary>The career help pages (Menus/Shared/Tutorial) that the career FTUE shows.</summary>
    public class CareerHelpTests : UiTest
    {
        [Fact]
        public void TheCareerHelpPagesThroughItsListShowingOnePageAndItsImage()
        {
            var help = new CareerTutorial();
            help.GoToFirstPage();
            Assert.True(help.mainMenuLayout.Visible);
            Assert.False(help.trainingLayout.Visible);
            Assert.Equal(139597369, help.background.BackgroundImage.text.icon);

            // The default list holds the main menu and training pages: next stops at training, back returns.
            help.ShowNextPage();
            help.ShowNextPage();
            Assert.Equal(1, help.CurrentPageIndex);
            Assert.True(help.trainingLayout.Visible);
            Assert.False(help.mainMenuLayout.Visible);
            Assert.Equal(393484625, help.background.BackgroundImage.text.icon);
            help.ShowPrevPage();
            help.ShowPrevPage();
            Assert.Equal(0, help.CurrentPageIndex);
            Assert.True(help.mainMenuLayout.Visible);

            // A page's hint shows its text.
            Texts["Tutorial.AvailablePoints"] = "Points to spend";
            help.trainingLayout.availablePoints.SetHint(new LocId("Tutorial.AvailablePoints"));
            Assert.Equal("Points to spend", help.trainingLayout.availablePoints.title.Text);
        }

        [Fact]
        public void AWrappingHintIsAlignedForTheTextItIsGiven()
        {
            // Top alignment moves the label by its initial text height less the height of its text: the new text's.
            Texts["Tutorial.TwoLines"] = "Spend your points\non your training";
            var hint = new TopHint();
            hint.SetHint(new LocId("Tutorial.TwoLines"));
            Assert.NotEqual(0, hint.title.textHeight);
            Assert.Equal(-hint.title.textHeight, hint.title.y);
        }

        private class TopHint : Hint
        {
            public TopHint()
            {
                alignment = Align.Top;
                title = new Ixtarex.Engine.UI.Flash.Text.Textfield { wordWrap = true };
            }
        }
    }
}
