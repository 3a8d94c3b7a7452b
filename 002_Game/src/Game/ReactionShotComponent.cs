/*
 * Holds the setup of one reaction shot: a duration, separate lists of trigger objects for each
 * kind (actors, cameras, cinematics, VFX, props, equipment, audio, UI notifications), a list of
 * items to hide, and several flags. Every trigger kind derives from Triggerable. Its virtual
 * Trigger and Untrigger take the GameObject to act on, and ActorTrigger reaches it through
 * ActorTriggerData. Nearly all settings are write-only properties backed by private fields, so
 * values come in through setters and are read only inside the declaring class. ActorTriggerData
 * and ObstructiveItemsData expose bool properties that inspector attributes name as strings to
 * enable or show related fields.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Game.Components.Model;
using Ixtarex.Templates;
using Ixtarex.Util;
using Game.Utils;
using Ixtarex.Engine.GameComponents;
using DB;
using Game.Utils.Equipments;
using SharedComponents.Component;
using Game.ClientServerMessages;
using Game.Error;
using Game.UserInput;
using SharedComponents;
using static SharedComponents.EditorExtensions.PropertyDrawers.Vector3WorldPointInspector;
using CategoryAttribute = System.ComponentModel.CategoryAttribute;
using BrowsableAttribute = System.ComponentModel.BrowsableAttribute;

namespace Game
{
    /// <summary>
    /// The setting properties here are setter-only. Code outside the class can assign them but
    /// never read them back, so any logic that uses them has to live in this class.
    /// </summary>
    public class ReactionShotComponent : Component, IFastAccess
    {
        /// <summary>
        /// Base for every trigger kind. m_enabled and m_triggerTime are private, so derived
        /// triggers cannot read them directly. wasTriggered is a public field, so any holder of the
        /// object can read or reset it.
        /// </summary>
        public class Triggerable
        {
            [TemplateIgnore(true)]
            public bool wasTriggered = false;

            private bool m_enabled = false;
            public bool Enabled { set => m_enabled = value; }

            private float m_triggerTime = 0.0f;
            public float TriggerTime { set => m_triggerTime = value; }

            /// <summary>
            /// The null default applies only when the call goes through a Triggerable-typed
            /// reference. The overrides declare no default, so a call on a derived-typed reference
            /// must pass a parent explicitly.
            /// </summary>
            public virtual void Trigger(GameObject parent = null)
            {

            }

            public virtual void Untrigger(GameObject parent)
            {
            }

            public void TriggerAnimation(GameObject parent)
            {

            }
        }

        public class AudioTrigger : Triggerable
        {
            private AudioInfo m_audioInfo;
            [Browsable(true)] public AudioInfo AudioInfo { set => m_audioInfo = value; }

            private Side m_benefitToSide;
            public Side BenefitToSide { set => m_benefitToSide = value; }

            private bool m_isBeneficialToHomeTeamAudio;
            public bool IsBeneficialToHomeTeamAudio { set => m_isBeneficialToHomeTeamAudio = value; }

            /// <summary>
            /// The field initializer runs once for each AudioTrigger at construction. The manager
            /// reference is captured then, and an instance does not see a manager that replaces it
            /// later.
            /// </summary>
            private AudioManager m_audioManager = UserInterface.Context.AudioManager;

            public override void Trigger(GameObject parent)
            {

            }

            public override void Untrigger(GameObject parent) {

            }
        }

        public class NotificationMessageTrigger : Triggerable
        {
            private NotificationId m_notificationId;
            public NotificationId NotificationId { set => m_notificationId = value; }

            public override void Trigger(GameObject defaultParent)
            {

            }
        }

        public class VfxTrigger : Triggerable
        {
            private string m_vfxTemplate;

            /// <summary>
            /// The attribute arguments describe the value as a template file path matching "*.tx"
            /// with MustExist set.
            /// </summary>
            [FileNameAttribute("Template", "*.tx", MustExist = true)]
            public string VfxTemplate { set => m_vfxTemplate = value; }

            private GameObject m_spawnLocation;

            public GameObject SpawnLocation { set => m_spawnLocation = value; }

            public override void Trigger(GameObject defaultParent)
            {

            }

            public override void Untrigger(GameObject parent) {

            }
        }

        public class CinematicTrigger : Triggerable
        {
            private CinematicComponent m_cinematic;
            public CinematicComponent Cinematic { set => m_cinematic = value; }

            public override void Trigger(GameObject parent)
            {

            }

            public override void Untrigger(GameObject parent)
            {

            }
        }

        public class CameraTrigger : Triggerable
        {
            private CameraComponent m_camera;
            public CameraComponent Camera { set => m_camera = value; }

            public override void Trigger(GameObject parent)
            {

            }

            public override void Untrigger(GameObject parent)
            {
            }
        }

        public class PropsTrigger : Triggerable
        {
            private string m_prop;
            [FileNameAttribute("Template", "*.tx", MustExist = true)]
            public string Prop { set => m_prop = value; }

            private GameObject m_parent;
            public GameObject Parent { set => m_parent = value; }

            private GameObject propObject;

            public override void Trigger(GameObject parent)
            {

            }

            public override void Untrigger(GameObject parent)
            {

            }
        }

        public class EquipmentTrigger : Triggerable
        {
            private EquipmentType m_equipment;
            [FileNameAttribute("Template", "*.tx", MustExist = true)]
            public EquipmentType Equipment { set => m_equipment = value; }

            private GameObject m_parent;
            public GameObject Parent { set => m_parent = value; }

            private GameObject propObject;
            private Action<bool> setIsPartOfMoment;
            private GameObject oldParent;

            public override void Trigger(GameObject parent)
            {

            }

            public override void Untrigger(GameObject parent)
            {

            }

            public void SetInstance(ClientMatchController matchController)
            {
                
            }
        }

        /// <summary>
        /// Unlike the trigger classes, this does not derive from Triggerable. It has no Trigger,
        /// Untrigger or wasTriggered state and only describes what to hide.
        /// </summary>
        public class ObstructiveItemsData
        {
            /// <summary>
            /// Ball and Bat select an item by category. Specified means the concrete GameObject in
            /// ItemToHide is the one meant, and that is the only case where the inspector shows
            /// that field.
            /// </summary>
            public enum ItemType
            {
                Ball,
                Bat,
                Specified
            }
            private ItemType m_itemTypeToHide;
            public ItemType ItemTypeToHide { set => m_itemTypeToHide = value; }
            private GameObject m_itemToHide;
            [AllowNull(true)]
            [VisibleIf("IsSpecifiedItem")]
            public GameObject ItemToHide { set => m_itemToHide = value; }

            /// <summary>
            /// VisibleIf on ItemToHide refers to this property by the string "IsSpecifiedItem".
            /// Renaming it without updating that string breaks the lookup.
            /// </summary>
            public bool IsSpecifiedItem => m_itemTypeToHide == ItemType.Specified;

        }

        public class ActorTriggerData : Triggerable
        {
            /// <summary>
            /// Bitmask of which start and destination values this actor overrides. The four setters
            /// below each OR in one bit, and the four Overrides* getters test one bit each.
            /// </summary>
            private TimeMoment.PositionOverrideFlag m_overrideFlags;
            /// <summary>
            /// This setter replaces the whole mask. If it runs after StartPosition or another
            /// setter below, the bits those setters added are overwritten. For example, setting
            /// StartPosition and then OverrideFlags = 0 leaves OverridesStartPosition false.
            /// </summary>
            public TimeMoment.PositionOverrideFlag OverrideFlags { set => m_overrideFlags = value; }
            private enum RoleType
            {
                Offensive,
                Defensive,
                Umpire,
                Unknown
            }
            private Role m_role;
            public Role Role { set => m_role = value; }
            /// <summary>
            /// Defaults to Away until something assigns it.
            /// </summary>
            protected HomeOrAway m_homeOrAway = HomeOrAway.Away;
            protected AthleteVisual athleteInstance;
            public AthleteVisual AthleteInstance { get; }
            private GameObject originalActor;
            [EnabledIf("OverridesStartPosition")]
            [WorldPointHandle]
            public Vector3 StartPosition { set { m_overrideFlags |= TimeMoment.PositionOverrideFlag.StartPosition; } }
            [EnabledIf("OverridesStartOrientation")]
            public Angle StartOrientation { set { m_overrideFlags |= TimeMoment.PositionOverrideFlag.StartOrientation; } }
            [EnabledIf("OverridesEndPosition")]
            [WorldPointHandle]
            public Vector3 EndPosition { set { m_overrideFlags |= TimeMoment.PositionOverrideFlag.DestinationPosition; } }
            [EnabledIf("OverridesEndOrientation")]
            public Angle EndOrientation { set { m_overrideFlags |= TimeMoment.PositionOverrideFlag.DestinationOrientation; } }
            /// <summary>
            /// Tests the StartPosition bit with a mask AND, so other bits in m_overrideFlags do not
            /// affect the result. EnabledIf on StartPosition refers to this by name.
            /// </summary>
            public bool OverridesStartPosition
            {
                get { return (m_overrideFlags & TimeMoment.PositionOverrideFlag.StartPosition) != 0; }
            }
            public bool OverridesStartOrientation
            {
                get { return (m_overrideFlags & TimeMoment.PositionOverrideFlag.StartOrientation) != 0; }
            }
            public bool OverridesEndPosition
            {
                get { return (m_overrideFlags & TimeMoment.PositionOverrideFlag.DestinationPosition) != 0; }
            }
            public bool OverridesEndOrientation
            {
                get { return (m_overrideFlags & TimeMoment.PositionOverrideFlag.DestinationOrientation) != 0; }
            }

            /// <summary>
            /// Receives club, side, athlete identifiers, the visual instance and the original actor
            /// in a single call rather than through separate setters.
            /// </summary>
            public void Set(
                DB.Club.ID clubID,
                HomeOrAway homeOrAway,
                DB.Athlete.ID athleteID,
                AthleteVisual athleteInstance,
                GameObject originalActor)
            {

            }

            public void Reset()
            {

            }

        }

        /// <summary>
        /// Adds a visual character, a spawn location and a component list on top of the role, side
        /// and position overrides inherited from ActorTriggerData.
        /// </summary>
        public class ActorTrigger : ActorTriggerData
        {
            public ModelCustomizerBase VisualCharacter { set => visualCharacter = value; }
            private ModelCustomizerBase visualCharacter;

            public GameObject SpawnLocation { set => m_spawnLocation = value; }
            private GameObject m_spawnLocation;
            private List<Component> componetsToDispose = new List<Component>();

            public override void Trigger(GameObject defaultParent)
            {
            }

            /// <summary>
            /// Untriggering reuses the visibility helper with visible = false and the same parent
            /// it was given.
            /// </summary>
            public override void Untrigger(GameObject parent)
            {
                AffectVisibility(parent, false);

            }

            /// <summary>
            /// Shared by Untrigger, which passes false. The visible flag selects between showing
            /// and hiding for the given parent.
            /// </summary>
            private void AffectVisibility(GameObject parent, bool visible)
            {

            }

        }

        private bool m_keepCameraAliveAfterEnd = false;
        public bool KeepCameraAliveAfterEnd { set { m_keepCameraAliveAfterEnd = value; } }
        private bool m_hideNextBatter = false;

        /// <summary>
        /// Fixed template paths for ball and bat gear, kept next to the debug preview template
        /// settings, which start out null.
        /// </summary>
        private const string DefaultBallTemplatePath = "Templates/Gear/BallMesh.tx";
        private const string DefaultBatTemplatePath = "Templates/Gear/Bat.tx";

        /// <summary>
        /// The zero-padded numeric prefixes in the Category names make alphabetical sorting match
        /// the numbers. "010.Cameras" sorts before "020.Cinematics" and "250.(Debug) ..." comes
        /// last.
        /// </summary>
        [Category("001.Duration")]
        public float Duration { set => m_duration = value; }
        private Dictionary<string, object> m_customProperties = null;

        private float m_duration = 0.0f;

        /// <summary>
        /// Every list field starts null until its setter runs. The setter stores the caller's List
        /// reference, so later changes the caller makes to that same list are visible here.
        /// </summary>
        private List<ActorTrigger> m_actors = null;
        [Category("002.Actors")]
        public List<ActorTrigger> Actors { set => m_actors = value; }

        private List<CameraTrigger> m_cameras = null;
        [Category("010.Cameras")]
        public List<CameraTrigger> Cameras { set => m_cameras = value; }

        private List<CinematicTrigger> m_cinematics = null;
        [Category("020.Cinematics")]
        public List<CinematicTrigger> Cinematics { set => m_cinematics = value; }

        private List<VfxTrigger> m_vfxs = null;
        [Category("030.VFXs")]
        public List<VfxTrigger> VFXs { set => m_vfxs = value; }

        private List<PropsTrigger> m_props = null;
        [Category("040.Props")]
        public List<PropsTrigger> Props { set => m_props = value; }

        private List<EquipmentTrigger> m_equipment = null;
        [Category("045.Equipment")]
        public List<EquipmentTrigger> Equipment { set => m_equipment = value; }

        private List<ObstructiveItemsData> m_itemsToHide = null;
        [Category("050.Hide Obstructive Objects")]
        public List<ObstructiveItemsData> ItemsToHide { set => m_itemsToHide = value; }

        private List<AudioTrigger> m_audio = null;
        [Category("055.Audio")]
        public List<AudioTrigger> Audio { set => m_audio = value; }

        private List<NotificationMessageTrigger> m_NotificationMessages = null;
        [Category("060.UI Notification")]
        public List<NotificationMessageTrigger> Notification { set => m_NotificationMessages = value; }

        [Category("065.Hide Next Batter")]
        public bool HideNextBatter { set => m_hideNextBatter = value; }

        [Category("250.(Debug) Templates for preview")]
        public string PreviewBallTemplate { set => m_previewBallTemplate = value; }

        [Category("250.(Debug) Templates for preview")]
        public string PreviewBatTemplate { set => m_previewBatTemplate = value; }

        string m_previewBallTemplate = null;
        string m_previewBatTemplate = null;


        /// <summary>
        /// Per-instance state with no public setter, separate from the configured m_duration.
        /// </summary>
        float timer = 0;
        ClientMatchController m_matchController;

        public override void OnActivate()
        {

        }

        public override void OnUpdate()
        {

        }

        public void UnTrigger()
        {

        }

        void CheckTrigger(Triggerable t)
        {

        }

        void ToggleObstructiveItemsVisibility(bool visible)
        {

        }

        public void SetCustomProperties(Dictionary<string, object> customProperties)
        {

        }

        public ReactionShotComponent(){

        }

        /// <summary>
        /// There is one overload per trigger kind. C# picks among them by the argument's
        /// compile-time type, so a caller holding only a Triggerable reference must cast to reach
        /// them.
        /// </summary>
        void AffectVisibility(ActorTrigger a)
        {

        }

        void AffectVisibility(PropsTrigger p)
        {

        }

        void AffectVisibility(EquipmentTrigger e)
        {

        }

        void AffectVisibility(VfxTrigger v)
        {

        }

        void AffectVisibility(AudioTrigger a)
        {

        }

        void AffectVisiblity(NotificationMessageTrigger n)
        {

        }

        void AffectVisibility(CinematicTrigger c)
        {

        }

        void AffectVisibility(CameraTrigger c)
        {

        }

        /// <summary>
        /// As with AffectVisibility, these private overloads are chosen by the argument's static
        /// type. The public parameterless UnTrigger is the only member in this group visible
        /// outside the class.
        /// </summary>
        void UnTrigger(EquipmentTrigger e)
        {

        }

        void UnTrigger(PropsTrigger p)
        {

        }

        void UnTrigger(VfxTrigger v)
        {

        }

        void UnTrigger(AudioTrigger a)
        {

        }

        void UnTrigger(NotificationMessageTrigger n)
        {

        }

        void UnTrigger(CameraTrigger c)
        {

        }

        void UnTrigger(CinematicTrigger c)
        {

        }

        void UnTrigger(ActorTrigger a)
        {

        }

        /// <summary>
        /// Implemented explicitly, so it can be called only through an IFastAccess reference, not
        /// on a variable typed as ReactionShotComponent.
        /// </summary>
        void IFastAccess.SetFastValue(int token, int level, object value){}
    }
}
