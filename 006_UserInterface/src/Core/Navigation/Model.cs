using System;
using System.Collections.Generic;
using Ixtarex.Engine;

namespace UserInterface.Core.Navigation
{
    /// <summary>
    /// A 3D athlete model shown in a menu: where it stands on screen, how opaque it is, the idle
    /// animation it plays alone, tags, and what is disposed with it.
    /// </summary>
    public class Model
    {
        private readonly List<object> _disposers = new List<object>();
        private readonly Dictionary<string, object> _tags = new Dictionary<string, object>();

        public Vector2 position;

        public float opacity = 1f;

        public bool isAnimated;

        public bool IsDisposed { get; private set; }

        /// <summary>The animation played alone, its variation (-1 for none) and blend time.</summary>
        public int standAloneAnimation;

        public int standAloneVariation = -1;

        public float standAloneBlendTime;

        public object this[string tag]
        {
            get { object value; return _tags.TryGetValue(tag, out value) ? value : null; }
            set { _tags[tag] = value; }
        }

        /// <summary>Keeps something to dispose with the model; first=true puts it before the others.</summary>
        public void addDisposer(object disposer, bool first)
        {
            if (first)
                _disposers.Insert(0, disposer);
            else
                _disposers.Add(disposer);
        }

        public void setStandAlone(int animation, int variation, float blendTime)
        {
            standAloneAnimation = animation;
            standAloneVariation = variation;
            standAloneBlendTime = blendTime;
            isAnimated = true;
        }

        /// <summary>Disposes what was added with it, in order, once.</summary>
        public void dispose()
        {
            if (IsDisposed)
                return;
            IsDisposed = true;
            foreach (object disposer in _disposers)
                (disposer as IDisposable)?.Dispose();
            _disposers.Clear();
        }
    }
}
