/*
 * Drives the main-menu character model from animation requests sent through the main bridge. On
 * creation it spawns the object in PlayerTemplate, keeps its CharacterMeshComponent, and sets it
 * up with the female skeleton and animator settings. SetBodyParts later replaces the meshes and
 * reapplies that setup for the gender of the parts. While the component is active, CharacterAnim
 * is subscribed to the bridge's CharacterAnimRequested event. It turns each request into an
 * animator event and hands a duration value back to the bridge. Every handler uses _playerMesh
 * without a null check, so PlayerTemplate must be non-empty before creation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Components;
using Ixtarex.Engine;
using Ixtarex.Templates;
using Ixtarex.Util;
using DBGame;
using Game.Components;
using Game;
using SharedComponents;
using SharedComponents.UserInterface;
using UserInterface;
using static UserInterface.AudioTypes;
using UserInterface.BridgeTypes;

namespace TORBELIX.MainMenu
{
    [ComponentAttribute("MainMenu/CharacterAnimator", false)]
    [KeepInHeadlessMode(false)]
    public class CharacterAnimatorComponent : Component
    {
        /// <summary>
        /// Event names passed to the animator's RaiseEvent by the handlers below.
        /// </summary>
        private const string EventDoEnter = "DoEnter";
        private const string EventDoExit = "DoExit";
        private const string EventExitFinish = "ExitFinish";
        private const string EventDoChest = "DoChest";
        private const string EventDoIdle = "DoIdle";
        private const string EventDoStartCrateCatch = "StartCrateCatch";
        private const string EventStartCustomization = "StartCustomization";
        private const string EventEndCustomization = "EndCustomization";

        [FileNameAttribute("All", "*.tx")] public string PlayerTemplate { get; set; }

        private MainBridgeComponent _bridge;

        [TemplateIgnoreAttribute(true)] private CharacterMeshComponent _playerMesh;

        public override void OnActivate()
        {
            base.OnActivate();
            // The bridge is looked up again on each activation; OnDeactivate removes this same
            // handler, so it needs OnActivate to have run first.
            _bridge = BridgeComponent.GetBridge<MainBridgeComponent>(World);
            _bridge.CharacterAnimRequested += CharacterAnim;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            _bridge.CharacterAnimRequested -= CharacterAnim;
        }

        #region Public Methods

        /// <summary>
        /// Does nothing if no mesh was loaded or the list is null or empty. Each non-null part
        /// overwrites gender, so the last non-null part decides it: for [male, null, female] the
        /// setup is Female. If every part is null, the meshes are still cleared and the female
        /// setup is applied.
        /// </summary>
        public void SetBodyParts(IEnumerable<BodyPart> partList)
        {
            var gender = BodyPartGenders.Female;
            if (_playerMesh != null && partList != null && partList.Any())
            {
                int index = 0;
                _playerMesh.ClearMeshes();
                foreach (var part in partList)
                {
                    if (part != null)
                    {
                        gender = part.m_gender;
                        _playerMesh.AddMesh(CharacterDatabase.GetPartMeshFilename(part, CharacterDatabase.MeshQuality.Detail), true, true);
                        ++index;
                    }
                }

                SetupDefaultAnimation(gender);
            }
        }
        #endregion 

        #region Object Creation

        protected override void OnCreate()
        {
            base.OnCreate();
            UpdatePlayerVisual();
        }

        #endregion

        #region Methods

        private void UpdatePlayerVisual()
        {
            // The null-conditional makes both a null and an empty template skip loading, which
            // leaves _playerMesh null.
            if (PlayerTemplate?.Length > 0)
            {
                var playerAnimObj = GameObject.AddGameObjectFromFile(PlayerTemplate);
                playerAnimObj.Locked = true;
                playerAnimObj.CanSave = false;
                _playerMesh = playerAnimObj.GetComponent<CharacterMeshComponent>();
                if (_playerMesh == null)
                {
                    // A template without a CharacterMeshComponent stops creation here instead of
                    // failing later in a handler.
                    throw new NullReferenceException("Did not find CharacterMeshComponent in loaded template!");
                }

                // The model starts as female until SetBodyParts supplies real parts.
                SetupDefaultAnimation(BodyPartGenders.Female);
            }
        }

        /// <summary>
        /// Any gender other than Male gets the female skeleton and package. The skeleton is set
        /// first; the animator settings are applied only if an Animator exists, and IsFemale is the
        /// inverse of isMale.
        /// </summary>
        private void SetupDefaultAnimation(BodyPartGenders gender)
        {
            bool isMale = gender == BodyPartGenders.Male;
            if (gender == BodyPartGenders.Male)
            {
                _playerMesh.Skeleton = "Assets/Models/Characters/skeletons/M1_Base_Skeleton_UI.bdae";
            }
            else
            {
                _playerMesh.Skeleton = "Assets/Models/Characters/skeletons/F1_Base_Skeleton_UI.bdae";
            }
            if (_playerMesh.Animator != null)
            {
                _playerMesh.Animator.Character = "UiPlayer";
                _playerMesh.Animator.AnimationPackage = isMale ? "Male" : "Female";
                _playerMesh.Animator.RootStateMachine = "SimUI";
                _playerMesh.Animator.SetBoolValue(_playerMesh.Animator.GetVariableIndex("IsFemale"), !isMale);
            }
        }

        #endregion

        #region Event Handlers

        private void OnPlayerEntryAnimRequested()
        {
            _playerMesh.Animator?.RaiseEvent(EventDoEnter);
        }

        private void OnPlayerIdleToChestAnimRequested()
        {
            _playerMesh.Animator?.RaiseEvent(EventDoChest);
        }

        /// <summary>
        /// Returns 2000 when the idle event was raised and 0 when there is no animator.
        /// CharacterAnim passes this value back to the bridge.
        /// </summary>
        private uint OnPlayerToIdleAnimRequested()
        {
            uint animTime = 2000;
            if (_playerMesh.Animator != null)
            {
                _playerMesh.Animator.RaiseEvent(EventDoIdle);
                return animTime;
            }

            return 0;
        }

        private void OnCharacterCatchAnimRequested()
        {
            _playerMesh.Animator?.RaiseEvent(EventDoStartCrateCatch);
        }

        private void OnStartCharacterCustomisationAnimRequested()
        {
            _playerMesh.Animator?.RaiseEvent(EventStartCustomization);
        }

        private void OnEndCharacterCustomisationAnimRequested()
        {
            _playerMesh.Animator?.RaiseEvent(EventEndCustomization);
        }

        /// <summary>
        /// CommonRandom is written before DoExit is raised, so the exit transition sees the
        /// variant. Value 1 plays the door-open sound and returns 3000; 0 and 2 play door-close and
        /// return 2000. Without an animator, no sound plays and 0 is returned.
        /// </summary>
        private uint OnPlayerExitAnimRequested(uint value)
        {
            if (_playerMesh.Animator != null)
            {
                int commonRandomVariable = _playerMesh.Animator.GetVariableIndex("CommonRandom");
                _playerMesh.Animator.SetUIntValue(commonRandomVariable, value);
                _playerMesh.Animator.RaiseEvent(EventDoExit);
                var soundToPlay = value == 1 ? SoundEffects.MainMenuDoorOpen : SoundEffects.MainMenuDoorClose;
                _bridge.PlaySound(SoundEffectStrings[soundToPlay]);
                return value == 1 ? 3000u : 2000u;
            }

            return 0;
        }

        #endregion

        #region Bridge Implementation

        /// <summary>
        /// EXIT_ONE, EXIT_TWO and EXIT_THREE map to variants 0, 1 and 2. Only IDLE and the exit
        /// cases can return a non-zero time; all other cases, including unlisted values, return 0.
        /// </summary>
        private uint CharacterAnim(CharacterAnimation animation)
        {
            uint animTime = 0;
            switch (animation)
            {
                case CharacterAnimation.IDLE:
                    animTime = OnPlayerToIdleAnimRequested();
                    break;
                case CharacterAnimation.STARTCUST:
                    OnStartCharacterCustomisationAnimRequested();
                    break;
                case CharacterAnimation.ENDCUST:
                    OnEndCharacterCustomisationAnimRequested();
                    break;
                case CharacterAnimation.EXIT_ONE:
                    animTime = OnPlayerExitAnimRequested(0);
                    break;
                case CharacterAnimation.EXIT_TWO:
                    animTime = OnPlayerExitAnimRequested(1);
                    break;
                case CharacterAnimation.EXIT_THREE:
                    animTime = OnPlayerExitAnimRequested(2);
                    break;
                case CharacterAnimation.IDLE_TO_CHEST:
                    OnPlayerIdleToChestAnimRequested();
                    break;
                case CharacterAnimation.CATCH:
                    OnCharacterCatchAnimRequested();
                    break;
                case CharacterAnimation.ENTRY:
                    OnPlayerEntryAnimRequested();
                    break;
                default:
                    break;
            }

            return animTime;
        }

        #endregion
    }
}
