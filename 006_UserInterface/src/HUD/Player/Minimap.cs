/*
 * Draws a player-centred minimap HUD: the player arrow and the safe-zone and end-zone circles, a
 * dashed guide line toward a zone, and spectator markers. Callers first call a Setup overload and
 * the zone and player setters; while the clip is on stage, a per-tick handler redraws both circles
 * and the guide from that stored state. Each world position is taken relative to the player,
 * rotated by the negative camera yaw, scaled by the zoom factor and anchored at the arrow's
 * position. Markers are pooled per kind and reused by index, and anything outside the background's
 * rectangle is skipped.
 */
using System;
using System.Collections.Generic;

using Ixtarex.Engine;
using Ixtarex.Engine.UI.Animation;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;

namespace UserInterface.Hud.Player
{
    public class Minimap : MovieClip
    {
        public MovieClip background;
        public MovieClip arrow;

        /// <summary>
        /// Marker pools. Each draw pass fills indices from zero upward, so the visible markers are
        /// always a leading run of the list.
        /// </summary>
        private readonly List<Dash>           _dashes       = new List<Dash>();
        private readonly List<SmallDash>      _smallDashes  = new List<SmallDash>();
        private readonly List<ArrowDash>      _arrowDashes  = new List<ArrowDash>();
        private readonly List<MinimapSpectator> _spectators = new List<MinimapSpectator>();

        private Vector2 _safeZoneCenter;
        private Vector2 _endZoneCenter;
        private float  _safeZoneRadius;
        private float  _endZoneRadius;

        private Vector2 _playerPosition;
        private Angle  _playerRotation;
        private Angle  _cameraYaw;

        private float _zoom = 1.0f;
        private float _zoomFactor;
        private float _scaleFactor;

        private Rectangle _area;

        private bool _validZoom;
        private bool _validEndZone;
        
        /// <summary>
        /// Distance between guide dashes, set to 0.7 of an arrow dash's height.
        /// </summary>
        private readonly float _guideSpacing;
        
        public float Zoom
        {
            get { return _zoom; }
            set
            {
                _zoom = value;
                // Recomputed here and in both Setup overloads, because zoom and scale together
                // give the world-to-pixel factor used by every draw. A zero or negative product
                // turns off all circle and guide drawing.
                _zoomFactor = _zoom * _scaleFactor;

                _validZoom = _zoomFactor > 0.0f;
                _validEndZone = _validZoom && _endZoneRadius > 0.0f;
            }
        }

        public Minimap()
        {
            // Marker positions are clipped against this rectangle, which covers the background
            // clip's size.
            _area = new Rectangle(0.0f, 0.0f, background.Width, background.Height);
            // One hidden instance of each dash kind is added up front, so its Height can be read
            // for spacing and angle steps before anything has been drawn.
            _dashes.Add(new Dash());
            _dashes[0].Visible = false;
            AddChild(_dashes[0]);

            _smallDashes.Add(new SmallDash());
            _smallDashes[0].Visible = false;
            AddChild(_smallDashes[0]);

            _arrowDashes.Add(new ArrowDash());
            _arrowDashes[0].Visible = false;
            AddChild(_arrowDashes[0]);

            _guideSpacing = _arrowDashes[0].Height * 0.7f;

            AddedToStage += OnAddedToStage;
        }

        /// <summary>
        /// Sets the end-zone radius and scale, then refreshes the derived zoom factor and both
        /// validity flags.
        /// </summary>
        public void Setup(float endZoneRadius, float scaleFactor = 1.0f)
        {
            _endZoneRadius = endZoneRadius;
            _scaleFactor = scaleFactor;

            _zoomFactor = _zoom * _scaleFactor;
            _validZoom = _zoomFactor > 0.0f;
            _validEndZone = _validZoom && _endZoneRadius > 0.0f;
        }

        /// <summary>
        /// Sets camera yaw and scale. The zoom factor and flags are refreshed the same way as in
        /// the other overload.
        /// </summary>
        public void Setup(Angle cameraYaw, float scaleFactor)
        {
            _cameraYaw = cameraYaw;
            _scaleFactor = scaleFactor;

            _zoomFactor = _zoom * _scaleFactor;
            _validZoom = _zoomFactor > 0.0f;
            _validEndZone = _validZoom && _endZoneRadius > 0.0f;
        }

        public void SetEndZone(Vector2 center, float radius)
        {
            _endZoneCenter = center;
            _endZoneRadius = radius;
            _validEndZone = _validZoom && _endZoneRadius > 0.0f;
        }

        public void SetSafeZone(Vector2 center, float radius)
        {
            _safeZoneCenter = center;
            _safeZoneRadius = radius;
        }

        public void SetPlayer(Vector2 position, Angle rotation)
        {
            _playerPosition = position;
            _playerRotation = rotation;
            UpdateRotation();
        }

        /// <summary>
        /// Packs visible spectators into the lowest pool indices: n only advances when SetSpectator
        /// places a marker, so an off-map position lets the next one reuse its slot. Markers from n
        /// onward are then hidden.
        /// </summary>
        public void SetSpectators(uint value, IEnumerable<Vector2> positions)
        {
            if (positions != null)
            {
                int n = 0;
                foreach (var spectatorPos in positions)
                {
                    if (SetSpectator(n, spectatorPos))
                    {
                        n += 1;
                    }
                }

                for (int i = n; i < _spectators.Count; ++i)
                {
                    _spectators[i].Visible = false;
                }
            }
        }

        /// <summary>
        /// Maps a world position into minimap pixels the same way as the zone centres. Returns
        /// false, changing no marker, when the point falls outside the map area. The pool grows by
        /// one only when index equals its count, which holds for the packed calls made by
        /// SetSpectators.
        /// </summary>
        public bool SetSpectator(int index, Vector2 position)
        {
            var relativePos = Vector2.Rotate(position - _playerPosition, -_cameraYaw) * _zoomFactor;
            position = new Vector2(arrow.X + relativePos.X, arrow.Y + relativePos.Y);

            if (_area.ContainsPoint(position))
            {
                if (_spectators.Count <= index)
                {
                    MinimapSpectator spectatorMarker = new MinimapSpectator();
                    AddChild(spectatorMarker);
                    _spectators.Add(spectatorMarker);
                }

                _spectators[index].Visible = true;
                _spectators[index].X = position.X;
                _spectators[index].Y = position.Y;

                return true;
            }

            return false;
        }

        private void OnAddedToStage(object sender, EventArgs e)
        {
            // Added and removed handlers swap with each other, so exactly one is attached at a
            // time. The tick redraw runs only while the clip is on stage.
            AddedToStage -= OnAddedToStage;
            RemovedFromStage += OnRemovedFromStage;

            Ticker.Instance.Tick += UpdatePosition;
        }

        private void OnRemovedFromStage(object sender, EventArgs e)
        {
            RemovedFromStage -= OnRemovedFromStage;
            AddedToStage += OnAddedToStage;

            Ticker.Instance.Tick -= UpdatePosition;
        }

        private void UpdateRotation()
        {
            // The arrow is drawn relative to the camera, so its rotation is the player's heading
            // minus the camera yaw, in degrees.
            arrow.RotationZ = _playerRotation.Degrees - _cameraYaw.Degrees;
        }

        private void UpdatePosition(object sender, EventArgs eventArgs)
        {
            var relativeSafePos = Vector2.Rotate(_safeZoneCenter - _playerPosition, -_cameraYaw) * _zoomFactor;
            var safeZoneCenter = new Vector2(arrow.X + relativeSafePos.X, arrow.Y + relativeSafePos.Y);
            // Atan2 of the negated offset gives the direction from the zone centre back toward the
            // player. Circle dashes start there and fan out.
            var angle = Math.Atan2(-relativeSafePos.Y, -relativeSafePos.X);

            DrawSafeZone(angle, safeZoneCenter);

            var relativeEndPos = Vector2.Rotate(_endZoneCenter - _playerPosition, -_cameraYaw) * _zoomFactor;
            var endZoneCenter = new Vector2(arrow.X + relativeEndPos.X, arrow.Y + relativeEndPos.Y);
            var endAngle = Math.Atan2(-relativeEndPos.Y, -relativeEndPos.X);

            DrawEndZone(endAngle, endZoneCenter);

            float guideOffset = _safeZoneRadius * _zoomFactor;
            float guideLength = relativeSafePos.Length;

            // When the scaled safe radius reaches the on-screen distance to its centre, the player
            // is inside the safe zone. The guide then points at the end zone instead.
            if (guideOffset >= guideLength)
            {
                guideOffset = _endZoneRadius * _zoomFactor;
                guideLength = relativeEndPos.Length;

                // Adding one spacing to the offset starts the first guide dash one spacing outside
                // the circle's edge.
                DrawSafeZoneGuide(endAngle, endZoneCenter, relativeEndPos, guideOffset + _guideSpacing, guideLength);
            }
            else
            {
                DrawSafeZoneGuide(angle, safeZoneCenter, relativeSafePos, guideOffset + _guideSpacing, guideLength);
            }
        }

        /// <summary>
        /// Walks from the zone centre toward the player along the unit direction, placing a dash
        /// every _guideSpacing pixels and stopping one spacing short of the arrow. Example: length
        /// 100, offset 47 and spacing 7 give dashes at 47, 54, 61, 68, 75, 82 and 89; the next
        /// step, 96, is past the limit of 93.
        /// </summary>
        private void DrawSafeZoneGuide(double angle, Vector2 safeZoneCenter, Vector2 safeZoneOffset, float guideOffset, float length)
        {
            int n = 0;

            if (_validZoom)
            {
                var maxOffset = length - _guideSpacing;
                safeZoneOffset /= length;
                
                while (guideOffset < maxOffset)
                {
                    var sensorPos = safeZoneCenter - safeZoneOffset * guideOffset;
                    guideOffset += _guideSpacing;

                    if (_area.ContainsPoint(sensorPos))
                    {
                        ArrowDash sensorMarker;
                        if (n < _arrowDashes.Count)
                        {
                            sensorMarker = _arrowDashes[n];
                            sensorMarker.Visible = true;
                        }
                        else
                        {
                            sensorMarker = new ArrowDash();
                            AddChild(sensorMarker);
                            _arrowDashes.Add(sensorMarker);
                        }

                        sensorMarker.X = sensorPos.X;
                        sensorMarker.Y = sensorPos.Y;
                        // Every guide dash shares one rotation, the zone-to-player direction
                        // converted from radians to degrees.
                        sensorMarker.RotationZ = (float) (angle * 180.0 / Math.PI);

                        n += 1;
                    }
                }
            }
            
            // Hiding stops at the first already hidden marker, because visible markers form a
            // leading run, so everything past it was hidden on an earlier pass.
            for (int i = n; i < _arrowDashes.Count; ++i)
            {
                if (!_arrowDashes[i].Visible) return;
                _arrowDashes[i].Visible = false;
            }
        }

        private void DrawSafeZone(double angle, Vector2 safeZoneCenter)
        {
            int n = 0;
            // The safe circle is drawn only when it is larger than the end zone.
            if (_validZoom && _safeZoneRadius > _endZoneRadius)
            {
                // Dividing dash height by the on-screen radius gives the angle one dash spans.
                // Example: height 10, radius 100, zoom factor 0.5 give 0.2 rad. Round(2π/0.2) is
                // 31 dashes, split into half = 15 and the rest = 16. The step is then re-derived
                // as 2π/31, so the dashes close the circle evenly.
                double angleStep = _dashes[0].Height / _safeZoneRadius / _zoomFactor;
                int count = (int)Math.Round(Math.PI * 2.0 / angleStep);
                int half = count / 2;
                int hexaFourth = count - half;

                angleStep = Math.PI * 2.0 / count;
                // Snapping the start angle to the step grid keeps the dashes fixed on the circle
                // as the player moves, instead of sliding with them.
                angle = Math.Round(angle / angleStep) * angleStep;

                // The dash nearest the player is placed first. The two loops then walk clockwise
                // and counterclockwise, and each loop stops at the first dash that leaves the map
                // area.
                if (AddDash(n, angle, safeZoneCenter))
                {
                    n += 1;

                    for (int i = 0; i < hexaFourth; ++i)
                    {
                        var currentAngle = angle + i * angleStep;
                        if (!AddDash(n, currentAngle, safeZoneCenter)) break;
                        n += 1;
                    }

                    for (int i = 1; i <= half; ++i)
                    {
                        var currentAngle = angle - i * angleStep;
                        if (!AddDash(n, currentAngle, safeZoneCenter)) break;
                        n += 1;
                    }
                }
            }

            for (int i = n; i < _dashes.Count; ++i)
            {
                if (!_dashes[i].Visible) return;
                _dashes[i].Visible = false;
            }
        }

        private void DrawEndZone(double angle, Vector2 endZoneCenter)
        {
            int n = 0;
            if (_validEndZone)
            {
                // Like the safe circle, but with a 0.35 factor, so small dashes sit closer
                // together than their height.
                double angleStep = 0.35f * _smallDashes[0].Height / _endZoneRadius / _zoomFactor;
                int count = (int)Math.Round(Math.PI * 2.0 / angleStep);
                int half = count / 2;
                int hexaFourth = count - half;

                angleStep = Math.PI * 2.0 / count;
                angle = Math.Round(angle / angleStep) * angleStep;

                if (AddSmallDash(n, angle, endZoneCenter))
                {
                    n += 1;

                    for (int i = 0; i < hexaFourth; ++i)
                    {
                        var currentAngle = angle + i * angleStep;
                        if (!AddSmallDash(n, currentAngle, endZoneCenter)) break;
                        n += 1;
                    }

                    for (int i = 1; i <= half; ++i)
                    {
                        var currentAngle = angle - i * angleStep;
                        if (!AddSmallDash(n, currentAngle, endZoneCenter)) break;
                        n += 1;
                    }
                }
            }

            for (int i = n; i < _smallDashes.Count; ++i)
            {
                if (!_smallDashes[i].Visible) return;
                _smallDashes[i].Visible = false;
            }
        }

        /// <summary>
        /// Places a dash on the safe circle's on-screen radius at the given angle, rotated to match
        /// that angle in degrees. A pooled marker is reused or a new one appended. Returns false
        /// for points outside the area, which ends the caller's walk in that direction.
        /// </summary>
        private bool AddDash(int index, double currentAngle, Vector2 safeZoneCenter)
        {
            var offset = new Vector2((float)Math.Cos(currentAngle), (float)Math.Sin(currentAngle)) * _safeZoneRadius * _zoomFactor;
            var pos = safeZoneCenter + offset;

            if (_area.ContainsPoint(pos))
            {
                Dash marker;
                if (index < _dashes.Count)
                {
                    marker = _dashes[index];
                    marker.Visible = true;
                }
                else
                {
                    marker = new Dash();
                    AddChild(marker);
                    _dashes.Add(marker);
                }
                marker.X = pos.X;
                marker.Y = pos.Y;
                marker.RotationZ = (float)(currentAngle * 180.0 / Math.PI);

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same as AddDash, but on the end-zone radius and using the small-dash pool.
        /// </summary>
        private bool AddSmallDash(int index, double currentAngle, Vector2 endZoneCenter)
        {
            var offset = new Vector2((float)Math.Cos(currentAngle), (float)Math.Sin(currentAngle)) * _endZoneRadius * _zoomFactor;
            var pos = endZoneCenter + offset;

            if (_area.ContainsPoint(pos))
            {
                SmallDash marker;
                if (index < _smallDashes.Count)
                {
                    marker = _smallDashes[index];
                    marker.Visible = true;
                }
                else
                {
                    marker = new SmallDash();
                    AddChild(marker);
                    _smallDashes.Add(marker);
                }
                marker.X = pos.X;
                marker.Y = pos.Y;
                marker.RotationZ = (float)(currentAngle * 180.0 / Math.PI);

                return true;
            }
            else
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Marker placed along the safe-zone circle.
    /// </summary>
    public class Dash : MovieClip
    {
        public Dash()
        {
        }
    }

    /// <summary>
    /// Marker placed along the end-zone circle.
    /// </summary>
    public class SmallDash : MovieClip
    {
        public SmallDash()
        {
        }
    }

    /// <summary>
    /// Guide-line marker. Its height also sets the guide spacing.
    /// </summary>
    public class ArrowDash : MovieClip
    {
        public ArrowDash()
        {
        }
    }

    /// <summary>
    /// Marker for one spectator position.
    /// </summary>
    public class MinimapSpectator : MovieClip
    {
        public MinimapSpectator()
        {
        }
    }
}
