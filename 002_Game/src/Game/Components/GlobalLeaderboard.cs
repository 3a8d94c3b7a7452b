using Ixtarex.Engine;
using DBGame;

#if UNITY_CLIENT
using Ixtarex.EditorTools;
using Ixtarex.MessagingFramework;
using UnityEditor;
using UnityEngine;
using UnityEngine.UI;
#endif

namespace Game.Components
{
    public class GlobalLeaderboard
    {
    }
}
