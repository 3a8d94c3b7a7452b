using System.Collections.Generic;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;

namespace Ixtarex.Casper.Navigation
{
    public abstract partial class Menu
    {
        /// <summary>
        /// The layout positions kept for the menus' elements, in two sets: the plain one and the
        /// one kept under the flag.
        /// </summary>
        private readonly Dictionary<(DisplayObject, bool), Point> _storedLayout = new Dictionary<(DisplayObject, bool), Point>();

        /// <summary>
        /// Keeps where obj is now as its layout position, in the plain set or the flagged one; the
        /// menu's animations then move obj away from it and back.
        /// </summary>
        protected void StoreLayout(DisplayObject obj, bool flagged = false)
        {
            _storedLayout[(obj, flagged)] = obj.Position;
        }

        /// <summary>
        /// obj's layout position as kept; an element asked for before it was kept is kept where
        /// it is at that time.
        /// </summary>
        protected Point GetLayout(DisplayObject obj, bool flagged = false)
        {
            if (!_storedLayout.TryGetValue((obj, flagged), out var position))
            {
                StoreLayout(obj, flagged);
                position = obj.Position;
            }
            return position;
        }
    }
}
