/*
 * Holds the editor-exposed settings of a character menu: prop and menu templates, a camera system,
 * rotation and oscillation values, a ghost texture and scroll speed, environment object lists and
 * per-section menu states. Beside these it keeps runtime state: a list of CharacterConfig entries,
 * dirty flags, rotation values and timers. Engine lifecycle overrides (OnCreate, OnActivate,
 * OnStart, OnUpdate, OnEditorUpdate, OnDeactivate) sit alongside private handlers that take
 * athlete, ghost, section and substitution arguments. Most configuration properties expose only a
 * setter.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using System;
using DB;
using UserInterface;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using Ixtarex.Util;
using System.Collections.Generic;
using Logs;
namespace Game
{
    public class CharacterMenuComponent : Ixtarex.Engine.Component, IFastAccess
    {
        /// <summary>
        /// Nested holder that pairs a camera, a list of menu sections, a customisation type and an
        /// animation state. Each property has only a setter, so outside code can assign these
        /// values but cannot read them back.
        /// </summary>
        public class MenuState
        {
            private CameraComponent camera;
            private List<MenuSection> menuSections;
            private AthleteCustomizationTypes customizationType;
            private MenuAnimState animation;
            public CameraComponent Camera
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }
            public List<MenuSection> MenuSections
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }
            public AthleteCustomizationTypes CustomizationType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }
            public MenuAnimState Animation
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public MenuState()
            {
            }
        }
        /// <summary>
        /// Uses public fields with no properties, so any code holding a CharacterConfig reads and
        /// writes them directly. Because isGhost and ghostID sit beside the bat and ball objects,
        /// ghost and non-ghost entries share this one type.
        /// </summary>
        public class CharacterConfig
        {
            public int index;
            public GameObject gameObject;
            public GameObject bat;
            public GameObject ball;
            public bool isGhost;
            public int ghostID;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public CharacterConfig()
            {
            }
        }
        /// <summary>
        /// These six string constants are private, so the names they hold are used only inside this
        /// component.
        /// </summary>
        private const string UI_STATE = "UIstate";
        private const string IS_LEFTHANDED = "IsLeftHanded";
        private const string IS_FEMALE = "IsFemale";
        private const string IS_PITCHER = "IsPitcher";
        private const string RIGHT_HAND_ATTACHEMENT = "hand_attach_R";
        private const string LEFT_HAND_ATTACHEMENT = "hand_attach_L";
        [Category("045.Props")]
        [FileName("Template", "*tx", MustExist = true)]
        public string BatTemplate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [Category("045.Props")]
        [FileName("Template", "*tx", MustExist = true)]
        public string BallTemplate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        private string athleteMenuTemplate;
        [Category("020.Config")]
        [FileName("Template", "*tx", MustExist = true)]
        public string AthleteMenuTemplate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        private MultipleStateSingleCameraSystem camera;
        [Category("020.Config")]
        public MultipleStateSingleCameraSystem Camera
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        private float characterHeight;
        private float rotationSpeed;
        /// <summary>
        /// Rotation speed
        /// </summary>
        [Category("030.Rotation")]
        public float RotationSpeed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        private float rotationEase;
        [Category("030.Rotation")]
        public float RotationEase
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        private float timeBeforeRotateToOrigin;
        [Category("030.Rotation")]
        public float TimeBeforeRotateToOrigin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        private float oscillationSpeed;
        [Category("035.Oscillation")]
        public float OscillationSpeed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        private float oscillationAmplitude;
        [Category("035.Oscillation")]
        public float OscillationAmplitude
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// Despite its position, batTemplate matches the BatTemplate property by name and type, not
        /// CharacterHeight. The field matching CharacterHeight is characterHeight, declared above
        /// RotationSpeed.
        /// </summary>
        private string batTemplate;
        [Category("020.Config")]
        public float CharacterHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// Likewise, ballTemplate matches BallTemplate by name and type. The field matching
        /// GhostTexture is ghostTexture, declared among the runtime fields below.
        /// </summary>
        private string ballTemplate;
        [Category("025.Ghost")]
        [FileName("Texture", "*.*", MustExist = true)]
        public string GhostTexture
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [Category("025.Ghost")]
        public Vector2 ScrollSpeed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        private List<EnvironmentConfig> environmentObjects;
        [Category("048.Environment")]
        public List<EnvironmentConfig> EnvironmentObjects
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        private List<ClubEnvironmentConfig> clubEnvironmentObjects;
        [Category("048.Environment")]
        public List<ClubEnvironmentConfig> ClubEnvironmentObjects
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        private List<MenuState> menuStates;
        /// <summary>
        /// The camera that is used for the different menu sections
        /// </summary>
        [Category("050.Camera definition")]
        public List<MenuState> MenuStates
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        private SpriteComponent background;
        [Category("060.Object references")]
        public SpriteComponent Background
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        private List<CharacterConfig> characters;
        /// <summary>
        /// These dirty flags, along with rotateBackToOrigin and notransition, start false as C#
        /// field defaults until a member assigns them.
        /// </summary>
        private bool dirtyVisuals;
        private bool dirtyState;
        private bool dirtyPositions;
        private bool dirtyGhost;
        private AthleteCustomizationTypes customizationState;
        private MenuSection menuSection;
        private float rotationTarget;
        private float rotationCurrent;
        private bool rotateBackToOrigin;
        private float rotateBackToOriginTimer;
        private float oscillateTimeStart;
        private bool notransition;
        private string ghostTexture;
        /// <summary>
        /// Static, so a single FastTokenKey-to-int map is shared by every CharacterMenuComponent
        /// instance.
        /// </summary>
        private static Dictionary<FastTokenKey, int> __FastAccessMap;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnActivate()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnDeactivate()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [VerbAttribute]
        public void InitCameras()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnCreate()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateCharacter(CharacterConfig config = null)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetState(MenuSection section, AthleteCustomizationTypes type)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnEditorUpdate()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnUpdate()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnStart()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Update()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateTargetPositions()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdatePositions()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateEnvironmentPosition()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Rotate()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EnableEnvironment(MenuSection section)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DampToZero(ref float target)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Oscillate(ref float target)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RotateEnvironment()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateBatTexture(GameObject bat, AthleteCustomizationElement.ID batId)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoopRotation(ref float current, ref float target)
        {
        }
        /// <summary>
        /// This private setter-only property and CustomizationState below differ from the
        /// menuSection and customizationState fields only by letter case. C# treats them as
        /// separate members.
        /// </summary>
        private MenuSection MenuSection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        private AthleteCustomizationTypes CustomizationState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateVisuals()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetAnimation(CharacterConfig conf, MenuAnimState animID)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPositionGhost3DModel(int ghostId, Vector2 screenPosition)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPositionAthlete3DModel(Athlete.ID athleteId, Vector2 screenPosition)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PositionAthlete3DModel(CharacterConfig config)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCreateAthlete3DModel(Athlete3DModelData data)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSetAthlete3DModel(Athlete3DModelData data)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRotateAthlete3DModel(float direction)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTouchBegin()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTouchEnd()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRemoveAthlete3DModel(Athlete.ID athleteId)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveAthlete3DModel(CharacterConfig config)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRemoveAllAthlete3DModel()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnChangeCustomizationSectionSelected(AthleteCustomizationTypes customizationType)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSectionSelectionChanged(MenuSection menuSection, Club.ID club, int index)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChangeTeamEnvironment(Club.ID club)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChangeBackground(MenuSection menuSection, Club.ID club, int index)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCustomisationMenuExit()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCreateGhostAthlete3DModel(Athlete3DModelData data, int ghostID, Vector2 screenPosition)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRemoveGhost3DModel(int ghostID)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCelebratePlayerUpgrade()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSelectedHandedPlayer(Athlete.ID AtheleteID)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateGhostMaterial()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetGhostMaterial(CharacterConfig config)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSubstitutionEntered(bool requestSuccess, string requestMessage, bool initiatedByThisInstance)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSubstitutionExited()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CharacterMenuComponent()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
