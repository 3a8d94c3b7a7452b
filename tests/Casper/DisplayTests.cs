/*
 * Checks the Casper display widgets on the stage that the shared test base provides. An Image, a
 * NineSlice and a ProgressBar are drawn from a tiny PNG that carries only a size, and a
 * DisplayList wraps items into rows. Each test adds widgets to Stage, changes a size, crop or
 * value, and then asserts the resulting bounds, fills, positions and child lists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixtarex.Casper.Display;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using Xunit;

namespace Tests.Casper
{
    public class DisplayTests : CasperTest
    {
        /// <summary>A PNG file's signature and header chunk: all that gives the image's size.</summary>
        private static string PngFile(int width, int height)
        {
            // A fresh GUID in the name means each call writes its own file, so tests running side
            // by side never read one another's image.
            string path = Path.Combine(Path.GetTempPath(), "casper-" + Guid.NewGuid() + ".png");
            // Width and height follow the header tag as four bytes each. They are reversed from
            // BitConverter's order so that a little-endian machine writes them most significant
            // byte first, as PNG stores them.
            var bytes = new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R' }
                .Concat(BitConverter.GetBytes(width).Reverse()).Concat(BitConverter.GetBytes(height).Reverse()).ToArray();
            File.WriteAllBytes(path, bytes);
            return path;
        }

        [Fact]
        public void ImagesNineSlicesAndProgressBarsDrawAtTheirSize()
        {
            string path = PngFile(64, 32);
            var image = Stage.AddChild(new Image(path, Image.VerticalPosition.Center, Image.HorizontalPosition.Right));
            Assert.Equal(64, image.Width);
            Assert.Equal(32, image.Height);
            // Widening from 64 to 128 shows up as a ScaleX of 2, while the single fill keeps the
            // bitmap's own 64x32 rectangle.
            image.Width = 128;
            Assert.Equal(2, image.ScaleX);
            var fill = Assert.Single(((Sprite)image.GetChildAt(0)).Graphics.Fills);
            Assert.Equal(new Rectangle(0, 0, 64, 32), fill.Rect);
            Assert.Equal(path, fill.Bitmap.Path);
            // Aligned right and centred: the bitmap sits left of and around the image's origin.
            Assert.Equal(new Rectangle(-64, -16, 64, 32), image.LocalBounds);

            // The crop is 16 wide, but the scale of 2 set above still applies, so the reported
            // width is 16 * 2 = 32.
            image.CropArea = new Rectangle(8, 0, 16, 16);
            Assert.Equal(32, image.Width);

            // A nine-slice stretches its middle and keeps its borders.
            var slice = Stage.AddChild(new NineSlice(path, 4, 4, 4, 4));
            // Four-pixel borders around a 200x100 size: the nine fills must tile it exactly.
            slice.Width = 200;
            slice.Height = 100;
            var fills = ((Sprite)slice.GetChildAt(0)).Graphics.Fills;
            Assert.Equal(9, fills.Count);
            Assert.Equal(new Rectangle(0, 0, 200, 100), fills.Aggregate(default(Rectangle), (b, f) => b.Union(f.Rect)));
            // The ninth fill is the bottom-right corner, left unstretched at 4x4: 200 - 4 = 196
            // and 100 - 4 = 96.
            Assert.Equal(new Rectangle(196, 96, 4, 4), fills[8].Rect);

            // A progress bar is as large as its fill bar and margins, and fills in proportion.
            var fillBar = new Sprite();
            fillBar.Graphics.DrawRect(0, 0, 100, 20);
            var bar = Stage.AddChild(new ProgressBar(ProgressBar.Direction.Horizontal, fillBar, null, null, null,
                new ProgressBar.Config { Minimum = 10, Maximum = 20, Margin = 5 }));
            // The width is the fill bar's 100 plus a margin of 5 on each side: 5 + 100 + 5 = 110.
            Assert.Equal(110, bar.Width);
            // Value 15 in the range 10..20 gives a ratio of (15 - 10) / (20 - 10) = 0.5, so the
            // fill bar is drawn 50 wide, starting after the margin at x 5.
            bar.Value = 15;
            Assert.Equal(0.5f, bar.Ratio);
            Assert.Equal(50, fillBar.Width);
            Assert.Equal(5, fillBar.X);
            // At width 210 the inner span is 210 - 2 * 5 = 200. A value of 30, above the maximum,
            // fills all of it, so the ratio stops at 1.
            bar.Width = 210;
            bar.Value = 30;
            Assert.Equal(200, fillBar.Width);
            // At the minimum the ratio is 0, and the fill bar is hidden rather than drawn with no
            // width.
            bar.Value = 10;
            Assert.False(fillBar.Visible);
        }

        [Fact]
        public void DisplayListsLayTheirItemsOut()
        {
            // Width 250 with margin 5: the items go at x 5..105 and 115..215, because of the
            // spacing of 10. A third item would end at 325, past 250, so it wraps to y = 5 + 20 +
            // 10 = 35.
            var list = Stage.AddChild(new DisplayList<DisplayObject>(DisplayList<DisplayObject>.Direction.Vertical,
                new DisplayList<DisplayObject>.Config { Spacing = 10, Margin = 5 }) { Width = 250 });
            for (int i = 0; i < 3; i++)
            {
                var item = new Sprite();
                item.Graphics.DrawRect(0, 0, 100, 20);
                list.AddItem(item);
            }
            // Two items fit in a row of 250; the third starts the next row.
            Assert.Equal(new[] { (5f, 5f), (115f, 5f), (5f, 35f) }, list.Items.Select(item => (item.X, item.Y)));
            // The last row ends at 35 + 20 = 55, plus the bottom margin of 5, which gives 60.
            Assert.Equal(60, list.ContentsHeight);

            // The removed item is detached from the list, and the remaining two are laid out again
            // from the first slot.
            var removed = list.RemoveItemAt(0);
            Assert.Null(removed.Parent);
            Assert.Equal(new[] { (5f, 5f), (115f, 5f) }, list.Items.Select(item => (item.X, item.Y)));
        }

        [Fact]
        public void ADisplayListTakesAnEmptyListForItsItems()
        {
            var list = Stage.AddChild(new DisplayList<DisplayObject>(DisplayList<DisplayObject>.Direction.Vertical) { Width = 250 });
            list.AddItem(new Sprite());
            list.AddItem(new Sprite());

            // Assigning an empty list clears the items and also the list's display children.
            list.Items = new List<DisplayObject>();
            Assert.Equal(0, list.NumItems);
            Assert.Equal(0, list.NumChildren);
        }
    }
}
