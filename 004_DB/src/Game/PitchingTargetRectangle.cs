/*
 * Fades one of three coloured timing rectangles in and out on the UI. OnStart finds the green,
 * yellow and red nine-slice siblings by name. It starts them hidden, fully transparent, at zero
 * scale and at the local origin. Each frame OnUpdate reads Visible, set through m_show. While
 * shown, only the rectangle picked by SetColour is made visible and brightened. While hidden,
 * every visible rectangle is dimmed until its alpha reaches zero, and then it is hidden. Fade
 * speeds are per second and scaled by the frame delta. Alpha moves at twice the RGB rate. OnStart
 * must run before OnUpdate, SetColour's effect or SetSize, because it creates the rectangle array.
 */
using Ixtarex.Engine;

namespace Game
{
    public class PitchingTargetRectangle : Component
    {
        public enum RectangleColour
        {
            Green,
            Yellow,
            Red,
            Count
        };

        /// <summary>
        /// Read every frame to choose between fading in and fading out.
        /// </summary>
        bool m_show;
        float m_appearModifierSpeed;
        float m_disappearModifierSpeed;
        /// <summary>
        /// Index into m_rectangles of the rectangle to fade in. It starts as green.
        /// </summary>
        RectangleColour m_currentRectangle;
        NineSliceComponent[] m_rectangles;

        /// <summary>
        /// Setting false, like Reset, starts the fade-out on the following updates rather than
        /// hiding at once.
        /// </summary>
        public bool Visible { set { m_show = value; } }
        public float ShowSpeed { set { m_appearModifierSpeed = value; } }
        public float HideSpeed { set { m_disappearModifierSpeed = value; } }
        public Vector2 ScaleRate { set { } }// Moved and used in HUDMeterComponent

        public void Reset()
        {
            m_show = false;
        }

        public override void OnStart()
        {
            m_currentRectangle = RectangleColour.Green;
            // Count is the last enum member, so the array has one slot per real colour.
            m_rectangles = new NineSliceComponent[(int)RectangleColour.Count];
            // The cast assumes each named sibling is a NineSliceComponent.
            m_rectangles[(int)RectangleColour.Green] = (NineSliceComponent)GetSibling("TimingGreenRectangle");
            m_rectangles[(int)RectangleColour.Yellow] = (NineSliceComponent)GetSibling("TimingYellowRectangle");
            m_rectangles[(int)RectangleColour.Red] = (NineSliceComponent)GetSibling("TimingRedRectangle");

            foreach (var rect in m_rectangles)
            {
                rect.SetVisibility(false);
                // Colour alpha and intensity alpha both start at zero, so a rectangle fades in
                // from fully clear.
                rect.BoardMaterial.SetColourComponents(1.0f, 1.0f, 1.0f, 0.0f);
                rect.BoardMaterial.SetIntensityComponents(1.0f, 1.0f, 1.0f, 0.0f);
                rect.SetScale(new Vector3(0.0f, 0.0f, 0.0f));
                rect.SetLocalPosition(Vector3.Zero);
            }
            base.OnStart();
        }

        public override void OnUpdate()
        {
            if (m_show)
            {
                // Only the current colour is brightened. A rectangle selected earlier stays as it
                // is until the whole target is hidden.
                RectangleColour colour = m_currentRectangle;
                if (!m_rectangles[(int)colour].IsVisible)
                {
                    m_rectangles[(int)colour].SetVisibility(true);
                }
                float previousR = m_rectangles[(int)colour].BoardMaterial.GetIntensityRed();
                float previousG = m_rectangles[(int)colour].BoardMaterial.GetIntensityGreen();
                float previousB = m_rectangles[(int)colour].BoardMaterial.GetIntensityBlue();
                float previousA = m_rectangles[(int)colour].BoardMaterial.GetIntensityAlpha();
                // Colour is forced to opaque white, so the intensity components alone control
                // brightness and fade.
                m_rectangles[(int)colour].BoardMaterial.SetColourComponents(1.0f, 1.0f, 1.0f, 1.0f);
                // Alpha rises at twice the RGB rate. For example, with ShowSpeed 2 and a 0.1 s
                // frame, alpha goes 0.4, 0.8 and then 1.2, which is clamped on the third frame.
                m_rectangles[(int)colour].BoardMaterial.SetIntensityComponents(
                    previousR + (m_appearModifierSpeed * ManagerLocator.Time.GetLastDelta()),
                    previousG + (m_appearModifierSpeed * ManagerLocator.Time.GetLastDelta()),
                    previousB + (m_appearModifierSpeed * ManagerLocator.Time.GetLastDelta()),
                    previousA + ((m_appearModifierSpeed * 2) * ManagerLocator.Time.GetLastDelta()));
                if (m_rectangles[(int)colour].BoardMaterial.GetIntensityAlpha() >= 1.0f)
                {
                    // Once alpha reaches 1, all four intensities are pinned to 1, which also stops
                    // RGB from climbing further.
                    m_rectangles[(int)colour].BoardMaterial.SetIntensityComponents(1.0f, 1.0f, 1.0f, 1.0f);
                }
            }
            else
            {
                // Every rectangle is faded, not only the current one, so one hidden after a colour
                // change also disappears.
                foreach (NineSliceComponent rect in m_rectangles)
                {
                    if (rect.IsVisible)
                    {
                        float previousR = rect.BoardMaterial.GetIntensityRed();
                        float previousG = rect.BoardMaterial.GetIntensityGreen();
                        float previousB = rect.BoardMaterial.GetIntensityBlue();
                        float previousA = rect.BoardMaterial.GetIntensityAlpha();
                        rect.BoardMaterial.SetColourComponents(1.0f, 1.0f, 1.0f, 1.0f);
                        // For example, with HideSpeed 4 and a 0.05 s frame, alpha drops 0.4 per
                        // frame: 0.6, 0.2 and then -0.2, which triggers the reset on the third
                        // frame.
                        rect.BoardMaterial.SetIntensityComponents(previousR - (m_disappearModifierSpeed * ManagerLocator.Time.GetLastDelta()),
                                                                  previousG - (m_disappearModifierSpeed * ManagerLocator.Time.GetLastDelta()),
                                                                  previousB - (m_disappearModifierSpeed * ManagerLocator.Time.GetLastDelta()),
                                                                  previousA - ((m_disappearModifierSpeed * 2) * ManagerLocator.Time.GetLastDelta()));
                        if (rect.BoardMaterial.GetIntensityAlpha() <= 0.0f)
                        {
                            // Resets to RGB 1 and alpha 0, so the next fade-in starts from the
                            // same point as after OnStart.
                            rect.BoardMaterial.SetIntensityComponents(1.0f, 1.0f, 1.0f, 0.0f);
                            rect.SetVisibility(false);
                        }
                    }
                }
            }
        }

        public void SetColour(RectangleColour rectangleType)
        {
            // Takes effect on the next update, and only while the target is shown.
            m_currentRectangle = rectangleType;
        }

        public void SetSize(Vector2 size)
        {
            // All three rectangles get the same size, so switching colour does not change the
            // shape.
            foreach (var rect in m_rectangles)
            {
                rect.SetSize(size);
            }
        }
    }
} // namespace Game
