using Ixtarex.Casper.Text;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Xunit;

namespace Tests.Casper
{
    public class TextTests : CasperTest
    {
        [Fact]
        public void TextBoxesKeepTheirTextAndShowItInTheirField()
        {
            // A text box takes over a field of a symbol: its place in the container and its
            // position.
            var clip = new MovieClip();
            var field = new Textfield { Name = "title", X = 30, Y = 40, Width = 204, Height = 24 };
            var below = clip.AddChild(new Sprite());
            var above = clip.AddChild(new Sprite());
            clip.AddChildAt(field, 1);
            var box = new TextBox(field, new TextBox.Format { FontSize = 20, WidthAdjustment = TextBox.AdjustmentType.FitToText });
            Assert.Same(box, clip.GetChildAt(1));
            Assert.Same(box, field.Parent);
            Assert.Equal(30, box.X);
            Assert.Equal(0, field.X);

            box.Text = "Hello <b>world</b> &amp; more";
            Assert.Equal("Hello <b>world</b> &amp; more", box.Text);
            Assert.Equal("Hello world & more", field.Text);
            // Fit to text: the box is as wide as its 18 characters of 12 units, plus the gutters.
            Assert.Equal(18 * 12 + 4, box.Width);
            Assert.Equal(20, box.Height);

            // Contain text shrinks the text into the box.
            box.WidthAdjustment = TextBox.AdjustmentType.ContainText;
            box.Width = 110;
            Assert.Equal(110, box.Width);
            Assert.Equal(0.5f, field.ScaleX);
            // A box of no width hides the text; the next width shows it again.
            box.Width = 0;
            box.Width = 110;
            Assert.Equal(0.5f, field.ScaleX);

            // A box of its own makes its field; plain text goes to the field as it is.
            var label = new TextBox(new TextBox.Format { Html = false, Align = TextFormatAlign.RIGHT });
            label.Text = "a < b";
            Assert.Equal("a < b", label.TextField.Text);
            // Right aligned: the field's right edge is the box's.
            Assert.Equal(200, label.TextField.X + label.TextField.Width);
        }
    }
}
