using System;
using System.Collections.Generic;
using Ixtarex.Engine.UI.Flash.Display;

namespace SharedComponents.UserInterface
{
    /// <summary>
    /// The image holders of the baseball match options sections (006 Menus/MatchOptions): a clip put in a holder for an
    /// image, and the images read into their clips.
    /// </summary>
    public static class ImageUtils
    {
        /// <summary>A clip of that name at (x, y) in the holder, for the image of that id.</summary>
        public static MovieClip AddImage(string name, DisplayObjectContainer holder, DisplayObject owner, object ownerId, object suffix,
            float x, float y, string imageId, object value8 = null, object value9 = null, bool value10 = false, float value11 = 0f, float value12 = 0f)
        {
            MovieClip image = new MovieClip { Name = name, X = x, Y = y };
            holder.AddChild(image);
            return image;
        }

        /// <summary>As AddImage; the clip shows a loading bar until its image is read (LoadAllImages).</summary>
        public static MovieClip AddImageWithLoadingBar(string name, DisplayObjectContainer holder, DisplayObject owner, object ownerId,
            object suffix, float x, float y, object imageId)
        {
            return AddImage(name, holder, owner, ownerId, suffix, x, y, imageId?.ToString());
        }

        /// <summary>Reads image i of the paths into clip i, then calls done with the clips.</summary>
        public static void LoadAllImages(List<string> paths, List<MovieClip> images, Action<List<MovieClip>, int> done, bool value3)
        {
            for (int i = 0; i < paths.Count && i < images.Count; i++)
            {
                if (!string.IsNullOrEmpty(paths[i]))
                    images[i].AddChild(new Bitmap(BitmapData.FromFile(paths[i])));
            }
            done?.Invoke(images, images.Count);
        }
    }
}
