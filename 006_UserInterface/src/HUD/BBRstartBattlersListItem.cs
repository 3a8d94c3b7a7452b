/*
 * Represents one battler row with a background, place, avatar, name, points and a disconnect icon,
 * each assigned by SetFastValue from an integer token. SetMultiSymbolText is static and writes a
 * string into any textfield, restyling the marker character when the string contains it.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.Managers;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Bitmap = Ixtarex.Engine.UI.Flash.Display.Bitmap;

namespace UserInterface.HUD
{
    public class BBRstartBattlersListItem : MovieClip, IFastAccess
    {
	#region Fields
        public MovieClip bg;
        public Textfield place;
        public MovieClip avatar;
        public Textfield battlerName;
        public Textfield points;
        public MovieClip disconnectIcon;

        private readonly MovieClip _avatar;
        private Bitmap avatarBitmap;
	#endregion

	#region Public methods
    [MethodImpl(MethodImplOptions.NoInlining)]
    public BBRstartBattlersListItem()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetMultiSymbolText(Textfield textfield, string text)
    {
        // When the text contains the marker symbol, the full text is kept and OXIDE at 27
        // pixels is applied to the marker character. The marker is expected as the
        // final character. A null text throws on Contains.
        if (text.Contains("☭"))
        {
            // Text is set first so that the format range indexes into the new string.
            textfield.text = text;
            // IndexOf finds only the first marker, and the range end is exclusive. With "AB☭" the
            // index is 2, so the format covers characters 2 to 3, which is the marker alone.
            int markerIndex = text.IndexOf("☭");
            textfield.SetTextFormat(new TextFormat
            {
                Font = "OXIDE",
                PixelSize = 27
            }, markerIndex, markerIndex + 1);
        }
        else
        {
            // Without a marker, the text is written with no format change.
            textfield.text = text;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void init(bool dropped, string _state, int _place, string _avatar, string _name, int _points, bool _isDissconnect = false)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetAvatar(string avatarPath)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]

    void IFastAccess.SetFastValue(int token, int level, object value)
    {
        // Unknown tokens are ignored; a value of the wrong type throws at the cast.
        switch(token)
        {
            case -161201290:
            {
                bg = (MovieClip) value;
                break;
            }
            case -352787554:
            {
                place = (Textfield) value;
                break;
            }
            case -105265210:
            {
                avatar = (MovieClip) value;
                break;
            }
            case 47021866:
            {
                battlerName = (Textfield) value;
                break;
            }
            case 118467354:
            {
                points = (Textfield) value;
                break;
            }
            case -236685593:
            {
                disconnectIcon = (MovieClip) value;
                break;
            }
        }
    }

    private static System.Collections.Generic.Dictionary<FastTokenKey, int> __FastAccessMap;
    #endregion
}
}
