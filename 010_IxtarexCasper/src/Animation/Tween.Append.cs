namespace Ixtarex.Casper.Animation
{
    /// <summary>A tween that runs after another (the baseball match options' locked-stadium text: grow, then shrink).</summary>
    public partial class Tween
    {
        /// <summary>The next tween waits (nothing applied) until this one has run its course; returns it.</summary>
        public Tween AppendTween(Tween next)
        {
            long end = _startAndDelayTime + Duration;
            if (next._startAndDelayTime < end)
            {
                next._delay = (uint)(end - next._startTime);
                next._startAndDelayTime = end;
            }
            return next;
        }
    }
}
