using System;
using System.Linq;
using static UserInterface.AudioTypes;
using BridgeTypes;
using DBGame;
using static Ixtarex.Casper.Navigation.Menu;
using Ixtarex.Engine;
using Ixtarex.Engine.Math;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface;
using UserInterface.Shared.Hud;

namespace UserInterface.Hud.Player
{
    public class PlayerHUD : SharedHUD
    {
        #region Fields
        //PlayerHUD
        public InteractionMarker interactionMarker;
        public DirectionalActionButton btnWeapon;
        public DirectionalActionButton btnTool;
        public ConsumableButton btnConsumable;
        public JumpButton btnJump;
        public HealthMeter healthMeter;
        public DamageMeter damageMeter;
        public AgilityMeter agilityMeter;
        public StartButton btnStart;
        public TruceToggleButton btnTruce;
        public SafeZoneMarker safeZoneMarker;
        public WeaponStatsBox weaponStatsBox;

        private Ixtarex.Engine.UI.Flash.Geom.Rectangle _safeZoneMarkerBounds;
        private MainBridgeComponent _mainBridge;

        #endregion
        #region Constructors
        //PlayerHUD
        /// <summary>
        /// Construye una instancia de <see cref="PlayerHUD"/>.
        /// </summary>
        public PlayerHUD()
        {
            // Drags shorter than this threshold do not count as movement for the weapon button.
            // The tool button keeps its own default.
            btnWeapon.MovementThreshold = 5f;
            btnWeapon.SetIcon("WeaponNone");
            btnTool.SetIcon("ToolNone");
            btnConsumable.SetIcon("ConsumableNone");
            btnWeapon.Action = GameAction.UseWeapon;
            btnTool.Action = GameAction.UseTool;
            btnConsumable.Action = GameAction.UseConsumable;
            interactionMarker.Visible = false;
            btnStart.Visible = false;
            safeZoneMarker.Visible = false;
            // These entries register the elements with the SharedHUD element table under their
            // HudElement keys. The agility meter is not registered.
            elements[HudElement.Weapon] = btnWeapon;
            elements[HudElement.Tool] = btnTool;
            elements[HudElement.Consumable] = btnConsumable;
            elements[HudElement.InteractionMarker] = interactionMarker;
            elements[HudElement.StartLobbyButton] = btnStart;
            elements[HudElement.SafeZoneDirection] = safeZoneMarker;
            elements[HudElement.HealthMeter] = healthMeter;
            elements[HudElement.DamageMeter] = damageMeter;
            elements[HudElement.TruceButton] = btnTruce;
            elements[HudElement.JumpButton] = btnJump;
            elements[HudElement.Weaponstatsbox] = weaponStatsBox;

            // Captures the marker's design-time layout before any resize. Resize reads its Y value
            // back as the edge margin.
            StoreLayout(safeZoneMarker);
        }
        #endregion

        #region Methods
        //PlayerHUD
        /// <summary>
        /// Establece el idioma de los elementos del HUD.
        /// </summary>
        public override void SetLanguage()
        {
            weaponStatsBox.SetLanguage();
            healthMeter.SetLanguage();
            damageMeter.SetLanguage();
        }

        /// <summary>
        /// Muestra el HUD con una transición.
        /// </summary>
        /// <param name="previousMenu">Low-level menu showing before this one.</param>
        protected internal override void Show(Type previousMenu = null)
        {
            // Resolved here and not in the constructor, so it exists before any handler below can
            // play a sound. RequestGameAction dereferences it without a null check.
            _mainBridge = this.GetBridge<MainBridgeComponent>();

            // Every subscription here must have a matching removal in Hide. Showing the HUD again
            // without hiding it first would attach the handlers twice.
            bridge.HealthSetupRequested += healthMeter.Setup;
            bridge.AddHealthOrbsRequested += healthMeter.AddOrbs;
            bridge.HealthUpgradeRequested += healthMeter.Upgrade;
            bridge.SetPlayerLevelRequested += healthMeter.SetLevel;
            bridge.SetPlayerHeadRequested += healthMeter.SetIcon;
            bridge.SetPlayerHealthRequested += healthMeter.SetValue;
            bridge.DamageSetupRequested += damageMeter.Setup;
            bridge.AddDamageOrbsRequested += damageMeter.AddOrbs;
            bridge.DamageUpgradeRequested += damageMeter.Upgrade;
            bridge.SetWeaponLevelRequested += damageMeter.SetLevel;
            bridge.SetWeaponIconRequested += damageMeter.SetIcon;
            bridge.AgilitySetupRequested += agilityMeter.Setup;
            bridge.AddAgilityOrbsRequested += agilityMeter.AddOrbs;
            bridge.AgilityUpgradeRequested += agilityMeter.Upgrade;
            bridge.SetPlayerAgilityRequested += agilityMeter.SetValue;
            // Agility events feed both the agility meter and the jump button.
            bridge.AgilityUpgradeRequested += btnJump.Upgrade;
            bridge.SetPlayerAgilityRequested += btnJump.SetValue;
            bridge.SetActionButtonStateRequested += SetActionButtonState;
            bridge.SetActionButtonRequested += SetActionButton;
            bridge.SetConsumableButtonQuantityRequested += btnConsumable.SetCount;
            // Interaction start and stop drive both the marker and the weapon stats box, which
            // UpdateInteractionMarker moves together.
            bridge.StartInteractionMarkerRequested += interactionMarker.Start;
            bridge.StopInteractionMarkerRequested += interactionMarker.Cancel;
            bridge.UpdateInteractionMarkerRequested += UpdateInteractionMarker;
            bridge.StartInteractionMarkerRequested += weaponStatsBox.Start;
            bridge.StopInteractionMarkerRequested += weaponStatsBox.Cancel;
            bridge.UpdateSafeZoneMarkerRequested += UpdateSafeZoneMarker;

            btnWeapon.TouchTap += RequestGameAction;
            btnTool.TouchTap += RequestGameAction;
            btnConsumable.TouchTap += RequestGameAction;
            btnStart.TouchTap += OnTapStart;
            btnTruce.TouchTap += ToggleTruceMode;
            btnWeapon.ButtonPressed += OnButtonPressed;
            btnWeapon.ButtonMoved += OnButtonMoved;
            btnWeapon.ButtonReleased += OnButtonReleased;
            btnTool.ButtonPressed += OnButtonPressed;
            btnTool.ButtonMoved += OnButtonMoved;
            btnTool.ButtonReleased += OnButtonReleased;
            btnJump.ButtonPressed += OnJumpButtonPressed;
            btnJump.ButtonReleased += OnJumpButtonReleased;
            bridge.KeyPressed += OnKeyPressed;
            
            // Handlers are wired before the base transition runs, so bridge events raised during
            // it are already received.
            base.Show(previousMenu);
            Visible = true;
        }

        /// <summary>
        /// Oculta el HUD con una transición.
        /// </summary>
        /// <param name="nextMenu">Nivel bajo que cambiará a continuación.</param>
        protected internal override void Hide(Type nextMenu = null)
        {
            // Mirrors the subscriptions in Show one for one. Any handler added there must also be
            // removed here.
            bridge.HealthSetupRequested -= healthMeter.Setup;
            bridge.AddHealthOrbsRequested -= healthMeter.AddOrbs;
            bridge.HealthUpgradeRequested -= healthMeter.Upgrade;
            bridge.SetPlayerLevelRequested -= healthMeter.SetLevel;
            bridge.SetPlayerHeadRequested -= healthMeter.SetIcon;
            bridge.SetPlayerHealthRequested -= healthMeter.SetValue;
            bridge.DamageSetupRequested -= damageMeter.Setup;
            bridge.AddDamageOrbsRequested -= damageMeter.AddOrbs;
            bridge.DamageUpgradeRequested -= damageMeter.Upgrade;
            bridge.SetWeaponLevelRequested -= damageMeter.SetLevel;
            bridge.SetWeaponIconRequested -= damageMeter.SetIcon;
            bridge.AgilitySetupRequested -= agilityMeter.Setup;
            bridge.AddAgilityOrbsRequested -= agilityMeter.AddOrbs;
            bridge.AgilityUpgradeRequested -= agilityMeter.Upgrade;
            bridge.SetPlayerAgilityRequested -= agilityMeter.SetValue;
            bridge.AgilityUpgradeRequested -= btnJump.Upgrade;
            bridge.SetPlayerAgilityRequested -= btnJump.SetValue;
            bridge.SetActionButtonStateRequested -= SetActionButtonState;
            bridge.SetActionButtonRequested -= SetActionButton;
            bridge.SetConsumableButtonQuantityRequested -= btnConsumable.SetCount;
            bridge.StartInteractionMarkerRequested -= interactionMarker.Start;
            bridge.StopInteractionMarkerRequested -= interactionMarker.Cancel;
            bridge.UpdateInteractionMarkerRequested -= UpdateInteractionMarker;
            bridge.StartInteractionMarkerRequested -= weaponStatsBox.Start;
            bridge.StopInteractionMarkerRequested -= weaponStatsBox.Cancel;
            bridge.UpdateSafeZoneMarkerRequested -= UpdateSafeZoneMarker;

            btnWeapon.TouchTap -= RequestGameAction;
            btnTool.TouchTap -= RequestGameAction;
            btnConsumable.TouchTap -= RequestGameAction;
            btnStart.TouchTap -= OnTapStart;
            btnTruce.TouchTap -= ToggleTruceMode;
            btnWeapon.ButtonPressed -= OnButtonPressed;
            btnWeapon.ButtonMoved -= OnButtonMoved;
            btnWeapon.ButtonReleased -= OnButtonReleased;
            btnTool.ButtonPressed -= OnButtonPressed;
            btnTool.ButtonMoved -= OnButtonMoved;
            btnTool.ButtonReleased -= OnButtonReleased;
            btnJump.ButtonPressed -= OnJumpButtonPressed;
            btnJump.ButtonReleased -= OnJumpButtonReleased;
            bridge.KeyPressed -= OnKeyPressed;

            base.Hide(nextMenu);
        }

        /// <summary>
        /// Realineea los elementos del HUD.
        /// </summary>
        /// <param name="width">Ancho del contenedor principal.</param>
        /// <param name="height">Alto del contenedor principal.</param>
        /// <param name="widthDifference">Diferencia de ancho con el anterior contenedor.</param>
        /// <param name="heightDifference">Diferencia de alto con el anterior contenedor.</param>
        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {
            // The base resize runs first, so CurrentSize and the alignment helpers see the new
            // dimensions.
            base.Resize(width, height, widthDifference, heightDifference);
            Align(agilityMeter, HorizontalAlignment.Left, VerticalAlignment.Top, 0, 0, true);
            Align(healthMeter, HorizontalAlignment.Left, VerticalAlignment.Top, 0, 0, true);
            Align(damageMeter, HorizontalAlignment.Left, VerticalAlignment.Top, 0, 0, true);
            Align(btnWeapon, HorizontalAlignment.Right, VerticalAlignment.Bottom, 0, 0, true);
            Align(btnJump, HorizontalAlignment.Right, VerticalAlignment.Bottom, 0, 0, true);
            Align(btnStart, HorizontalAlignment.Center, VerticalAlignment.Bottom, 0, 0, true);
            Align(weaponStatsBox, HorizontalAlignment.Center, VerticalAlignment.Bottom, 0, 0, true);
            // The tool, consumable and truce buttons are positioned relative to the weapon button,
            // which must be aligned first.
            Align(btnTool, btnWeapon, true, true, 0, 0);
            Align(btnConsumable, btnWeapon, true, true, 0, 0);
            Align(btnTruce, btnWeapon, true, true, 0, 0);

            // The stored layout Y of the safe-zone marker is used as a uniform inset on all four
            // sides. For example, with a Y of 40 and a size of 1280x720 at the origin, the bounds
            // are (40, 40, 1200, 640).
            float marginX = GetLayout(safeZoneMarker).Y;
            // Rebuilt on every resize, so UpdateSafeZoneMarker keeps the marker inside the current
            // screen.
            _safeZoneMarkerBounds = new Ixtarex.Engine.UI.Flash.Geom.Rectangle(CurrentSize.X + marginX, CurrentSize.Y + marginX, CurrentSize.Width - 2 * marginX, CurrentSize.Height - 2 * marginX);
        }

        /// <summary>
        /// Maneja los sucesos generados al presionar un botón direccionable.
        /// </summary>
        /// <param name="sender">Elemento que generó el suceso.</param>
        /// <param name="value">Valor de desplazamiento del dedo sobre el elemento.</param>
        /// <param name="moved">Indica si el desplazamiento cambió con respecto a la última operación.</param>
        private void OnButtonPressed(DirectionalActionButton sender, Vector2 value, bool moved)
        {
            bridge.ShowAbilityIndicator(sender.Action);
        }

        /// <summary>
        /// Maneja los sucesos generados al soltar un botón direccionable.
        /// </summary>
        /// <param name="sender">Elemento que generó el suceso.</param>
        /// <param name="value">Valor de desplazamiento del dedo sobre el elemento.</param>
        /// <param name="moved">Indica si el desplazamiento cambió con respecto a la última operación.</param>
        private void OnButtonReleased(DirectionalActionButton sender, Vector2 value, bool moved)
        {
            // Self-aimed buttons do nothing on press-and-release, because their action is sent
            // from the TouchTap path in RequestGameAction(object, TouchEventArgs) instead.
            if (sender.AimType != AbilityAimType.Self)
            {
                // A Cancellable aim fires as soon as dragging starts (see OnButtonMoved), so on
                // release it fires only if the finger never moved. Other aim types, excluding
                // Self, fire on release.
                if (sender.AimType != AbilityAimType.Cancellable || moved == false)
                {
                    RequestGameAction(sender);
                }
                // For a Cancellable weapon button, the direction and the ability indicator are left
                // visible here. Hiding them happens elsewhere, for the weapon through the state
                // change in SetActionButtonState.
                if ((sender.AimType != AbilityAimType.Cancellable || sender == btnTool) && sender.DirectionVisible)
                {
                    sender.HideDirection();
                    bridge.HideAbilityIndicator(sender.Action);
                }
            }
        }

        /// <summary>
        /// Maneja los sucesos generados al desplazar el dedo sobre un botón direccionable.
        /// </summary>
        /// <param name="sender">Elemento que generó el suceso.</param>
        /// <param name="value">Valor de desplazamiento del dedo sobre el elemento.</param>
        /// <param name="moved">Indica si el desplazamiento cambió con respecto a la última operación.</param>
        private void OnButtonMoved(DirectionalActionButton sender, Vector2 value, bool moved)
        {
            if (sender.AimType != AbilityAimType.Self)
            {
                // The direction overlay and StartAimingAbility happen once per drag, on the first
                // move with the direction hidden. Later moves only update the aim.
                if (sender.DirectionVisible == false)
                {
                    // A disabled button never starts aiming, but the SetDirection and AimAbility
                    // calls below still run for it on every move.
                    if (sender.Enabled)
                    {
                        sender.ShowDirection();
                        bridge.StartAimingAbility(sender.Action);

                        if (sender.AimType == AbilityAimType.Cancellable)
                        {
                            // Cancellable abilities are requested the moment aiming begins.
                            // OnButtonReleased then skips a second request when the finger moved.
                            RequestGameAction(sender);
                        }
                    }
                }
                // Runs on every move of a non-Self button, including the first, so the game gets
                // the latest drag offset.
                sender.SetDirection(value);
                bridge.AimAbility(sender.Action, value);
            }
        }

        /// <summary>
        /// Maneja el suceso generado al soltar el dedo del botón de salto.
        /// </summary>
        private void OnJumpButtonReleased()
        {
            // The jump is sent on release, while pressing the same button sends Dash.
            bridge.RequestGameAction(GameAction.Jump);
        }

        /// <summary>
        /// Maneja el suceso generado al presionar el botón de salto.
        /// </summary>
        private void OnJumpButtonPressed()
        {
            bridge.RequestGameAction(GameAction.Dash);
        }

        /// <summary>
        /// Maneja los sucesos generados al presionar una tecla del teclado.
        /// </summary>
        /// <param name="key">Tecla presionada.</param>
        private void OnKeyPressed(InputManager.Key key)
        {
            // Back has no action in this HUD, so the menu manager is asked to show that going back
            // is not possible.
            if (key == InputManager.Key.Back)
            {
                // si no tiene accion de back
                GameApplication.Instance.GetSystem<Ixtarex.Engine.MenuManager>().ShowCannotGoBack();
            }
        }

        /// <summary>
        /// Actualiza la posición y distancia del marcador de zona segura
        /// </summary>
        /// <param name="position">Posición del elemento que se quiere comparar.</param>
        /// <param name="distance">Distancia a la que se coloca el marcador.</param>
        /// <returns>Retorna verdadero si el marcador de zona segura esta visible, falso en caso contrario.</returns>
        private bool UpdateSafeZoneMarker(Vector2 position, float distance)
        {
            return safeZoneMarker.Update(position, _safeZoneMarkerBounds, distance);
        }

        /// <summary>
        /// Envia una petición de acción a partir de un evento.
        /// </summary>
        /// <param name="sender">Elemento que generó el evento.</param>
        /// <param name="e">Detalles del evento.</param>
        private void RequestGameAction(object sender, TouchEventArgs e)
        {
            ActionButton button = sender as ActionButton;
            // Taps send the weapon or tool action only when it aims at Self. Directional aims are
            // sent from the press/move/release handlers, so sending from a tap as well would fire
            // twice. The consumable has no aim and always goes through the tap.
            if (button == btnWeapon && btnWeapon?.AimType == AbilityAimType.Self)
            {
                RequestGameAction(button);
            }
            else if (button == btnTool && btnTool?.AimType == AbilityAimType.Self)
            {
                RequestGameAction(button);
            }
            else if (button == btnConsumable)
            {
                RequestGameAction(button);
            }
        }

        /// <summary>
        /// Envia una petición de acción a el botón solicitado.
        /// </summary>
        /// <param name="button">Botón de acción a solicitar.</param>
        private void RequestGameAction(ActionButton button)
        {
            // Disabled buttons do nothing: no sound, no request, no truce change.
            if (button.Enabled)
            {
                _mainBridge.PlaySound(SoundEffects.GameButton1);
                bridge.RequestGameAction(button.Action);
                // Using the weapon ends truce. SetTruce(false) deselects truce, tells the game,
                // and hides the truce button.
                if (button == btnWeapon)
                {
                    SetTruce(false);
                }
            }
        }

        /// <summary>
        /// Establece todo lo necesario para actualizar un elemento de la interfaz
        /// </summary>
        /// <param name="element">elemento que es parte del hud</param>
        /// <param name="icon">referencia ala imagen del icono a colocar</param>
        private void SetActionButton(HudElement element, string icon, AbilityAimType aimType)
        {
            switch (element)
            {
                case HudElement.Weapon:
                    btnWeapon.SetIcon(icon);
                    btnWeapon.AimType = aimType;
                    break;

                case HudElement.Tool:
                    btnTool.SetIcon(icon);
                    btnTool.AimType = aimType;
                    break;

                case HudElement.Consumable:
                    // The consumable always shows the same fixed icon, and the icon and aimType
                    // arguments are ignored for it.
                    btnConsumable.SetIcon("HealthKit");
                    break;

                case HudElement.JumpButton:
                    btnJump.SetIcon(icon);
                    break;
            }
        }

        /// <summary>
        /// Establece todo lo necesario para actualizar un elemento de la interfaz
        /// </summary>
        /// <param name="element">elemento que es parte del hud</param>
        /// <param name="state">referencia ala imagen del icono a colocar</param>
        /// <param name="duration">duración de la animacion de estado</param>
        /// <param name="start">tiempo de inicio de la animación</param>
        private void SetActionButtonState(HudElement element, ActionButtonState state, uint duration, uint start)
        {
            string stateName;
            // States without a mapped string make the method return before any button changes.
            switch (state)
            {
                case ActionButtonState.Normal:
                    stateName = "normal";
                    break;

                case ActionButtonState.Disabled:
                    stateName = "disabled";
                    break;

                case ActionButtonState.Cooldown:
                    stateName = "cooldown";
                    break;

                case ActionButtonState.Charge:
                    stateName = "charge";
                    break;

                case ActionButtonState.Discharge:
                    stateName = "discharge";
                    break;

                case ActionButtonState.Change:
                    stateName = "change";
                    break;

                default:
                    return;
            }
            switch (element)
            {
                case HudElement.Weapon:
                    btnWeapon.SetState(stateName, duration, start);

                    // Truce is offered only while the weapon is neither charging nor discharging.
                    // Entering charge or discharge cancels any active truce and hides the truce
                    // button; any other state shows it again.
                    bool truceEnabled = btnWeapon.State == "discharge" || btnWeapon.State == "charge";
                    SetTruce(!truceEnabled);
                    // A direction left on screen from aiming is cleared only when the weapon
                    // leaves charge or discharge. While charging or discharging, the aim stays
                    // visible so the player can keep steering.
                    if (btnWeapon.DirectionVisible && !truceEnabled)
                    {
                        btnWeapon.HideDirection();
                        bridge.HideAbilityIndicator(GameAction.UseWeapon);
                    }
                    break;

                case HudElement.Tool:
                    btnTool.SetState(stateName, duration, start);
                    break;

                case HudElement.Consumable:
                    btnConsumable.SetState(stateName, duration, start);
                    break;

                case HudElement.JumpButton:
                    btnJump.SetState(stateName, duration, start);
                    break;
            }
        }

        /// <summary>
        /// Actualiza la posición del marcador de interacción.
        /// </summary>
        /// <param name="position">Posición en el escenario.</param>
        private void UpdateInteractionMarker(Vector2 position)
        {
            // Converts a stage position into the marker's parent space. The weapon stats box gets
            // the same coordinates, which assumes it shares that parent space.
            position = interactionMarker.Parent.GlobalToLocal(position);
            interactionMarker.X = position.X;
            interactionMarker.Y = position.Y;
            weaponStatsBox.X = position.X;
            weaponStatsBox.Y = position.Y;
        }

        /// <summary>
        /// Manejo de eventos para cuando se presiona el boton start
        /// </summary>
        /// <param name="sender">Elemento que genera el evento</param>
        /// <param name="touchEvent">argumentos de touch event</param>
        private void OnTapStart(object sender, TouchEventArgs touchEvent)
        {
            bridge.RequestStartLobby();

            // The null checks matter because the start button can be tapped only after Show has
            // assigned the bridge.
            _mainBridge?.PlaySound(SoundEffectStrings[SoundEffects.MenuButton1]);
            _mainBridge?.PlayBgm(Bgm.MLBattle);
        }

        /// <summary>
        /// Activa o desactiva el modo Tregua.
        /// </summary>
        /// <param name="sender">Botón que genera el evento.</param>
        /// <param name="touchevent">Datos relacionados con el evento de touch.</param>
        private void ToggleTruceMode(object sender, TouchEventArgs touchevent)
        {
            // Toggling truce flips the local selection and sends the new value to the game.
            btnTruce.Selected = !btnTruce.Selected;
            bridge.ChangeTruce(btnTruce.Selected);
        }

        /// <summary>
        /// Cancela en caso de estar, la Tregua previa a la ultima habilidad
        /// </summary>
        private void CancelTruce()
        {
            // The game is told only when truce was actually on, so it gets no redundant change.
            if (btnTruce.Selected)
            {
                btnTruce.Selected = false;
                bridge.ChangeTruce(btnTruce.Selected);
            }
        }

        /// <summary>
        /// Método que lidia si la tregua esta activada o desactivada
        /// </summary>
        /// <param name="enabled">indica si la tregua esta o no disponible</param>
        private void SetTruce(Boolean enabled)
        {
            // Passing true only shows the button and leaves the current selection alone. Passing
            // false also clears any active truce.
            if (!enabled) { CancelTruce(); }
            if (btnTruce.Visible != enabled) { btnTruce.Visible = enabled; }
        }
        #endregion
    }
}
