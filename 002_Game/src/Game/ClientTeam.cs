/*
 * Builds and owns a team's athlete visuals and renders their jersey names and numbers into a
 * shared atlas. CreateAthletesFromData and CreateUmpiresFromData create one visual per data entry,
 * register its role with the match field, send it its data state by message and start it. Both
 * append to the same athletes list that AddAthlete and Athletes expose. Setting
 * NameNumberAtlasName runs GenerateNumberAtlas, which clears old number sprites, redraws names and
 * numbers, and points each shown athlete's JerseyName at the atlas. AddToScore and RemoveFromScore
 * both go through ModifyScore, which also resets this side's runner.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.Math;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UserInterface;
using System;
using static Game.MatchState;

namespace Game
{
    public partial class ClientTeam : ClientGameObject, IFastAccess
    {
        /// <summary>
        /// The live list of this team's visuals, handed out as is by Athletes. GenerateNumberAtlas
        /// reads its first entry as the UI template source, so the list must hold at least one
        /// athlete before an atlas is generated.
        /// </summary>
        readonly List<AthleteVisual> athletes = new List<AthleteVisual>();
        /// <summary>
        /// Surface that GenerateNumberAtlas draws every name and number into. It starts null, and
        /// its children are removed at the start of each generation.
        /// </summary>
        BitmapData nameNumberBitmap = null;
        string nameNumberAtlasName;

        public List<AthleteVisual> Athletes { [MethodImpl(MethodImplOptions.NoInlining)] get => athletes; }

        [Ixtarex.Templates.TemplateIgnore(true)]
        public string NameNumberAtlasName
        {
            get => nameNumberAtlasName;
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
                // Regenerates when nothing is stored yet, when the new value is null or empty, or
                // when it differs from the stored name. Only re-assigning the same non-empty name
                // is skipped: with "A" stored, setting "A" does nothing, while setting "B" or ""
                // regenerates.
                if (nameNumberAtlasName == null || value == null || value.Equals(string.Empty) || !nameNumberAtlasName.Equals(value))
                {
                    nameNumberAtlasName = value;

                    // Runs before the loop below, so the FontName that GenerateNumberAtlas gives
                    // to shown athletes is then overwritten for every athlete in the list.
                    GenerateNumberAtlas();

                    foreach (var athlete in athletes)
                    {
                        var jerseyName = athlete.GetComponent<JerseyName>();
                        // Uses the name just stored, or an empty font name when TeamName is null.
                        jerseyName.FontName = TeamName != null ? NameNumberAtlasName : "";
                    }
                }
            }
        }

        public TeamDataState DataState { [MethodImpl(MethodImplOptions.NoInlining)] protected set; [MethodImpl(MethodImplOptions.NoInlining)] get; }
        
        public string PlayerID { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public int CurrentBattingOrderIndex { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public int Score { [MethodImpl(MethodImplOptions.NoInlining)] private set; [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public int[] InningsScores { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public HomeOrAway HomeOrAway { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public Side Side { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public bool IsAIControlled { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public ClientTeam OpposingTeam { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        protected int PreviousBattingOrderIndex { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        protected int NextBattingOrderIndex { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ApplyDataState(TeamDataState dataState)
        {
            DataState = dataState;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateAthletesFromData(SimAthleteDataState[] athletesData, AthleteConfig athleteConfig, string athletePrefab)
        {
            // Looked up once for the whole loop. Its Field collects every athlete role registered
            // below.
            Match match = ClientMatch.This as Match;

            AthleteVisual athleteVisual;
            // Creates one visual per entry, in data order, appended after any athletes already in
            // the list.
            for (int i = 0; i < athletesData.Length; i++)
            {
                int tempAthleteIndex = i;

                athleteVisual = GameObject.Instantiate<AthleteVisual>(athletePrefab);
                athletes.Add(athleteVisual);
                athleteVisual.name = this.name + "_" + CloudStateMachine.DebugEnum2String(athletesData[tempAthleteIndex].Role, true);

                athleteVisual.PlayerID = athleteVisual.gameObject.transform();
                athleteVisual.Jersey = athletesData[tempAthleteIndex].Jersey;
                athleteVisual.Role = athletesData[tempAthleteIndex].Role;


                // Reads back the Role assigned just above, so that assignment has to come first.
                match.Field.RegisterRoleInfo(RoleConfig.GetRoleInfo(athleteVisual.Role));

                athleteVisual.Team = this;

                // The data state goes to the visual created in this pass.
                athleteVisual.SendMessage("ApplyDataState", athletesData[i]);

                // Wired after the data state is sent and before Start, so the listener is in place
                // when the visual starts.
                Ixtarex.Engine.EventSender.AddEventListener(athleteVisual.gameObject, "OnPitchingStarted", Template_AthleteVisual.OnPitchingStarted, athleteVisual);

                athleteVisual?.Start();
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateUmpiresFromData(UmpireDataState[] athletesData, AthleteConfig athleteConfig, string athletePrefab)
        {
            // Same construction as CreateAthletesFromData, except that the match is fetched inside
            // the loop and the data goes out as ApplyUmpireDataState.
            for (int i = 0; i < athletesData.Length; i++)
            {
                int tempAthleteIndex = i;

                AthleteVisual athleteVisual = GameObject.Instantiate<AthleteVisual>(athletePrefab);
                athletes.Add(athleteVisual);
                athleteVisual.name = this.name + "_" + CloudStateMachine.DebugEnum2String(athletesData[tempAthleteIndex].Role, true);

                athleteVisual.PlayerID = athleteVisual.gameObject.transform();
                athleteVisual.Jersey = athletesData[tempAthleteIndex].Jersey;
                athleteVisual.Role = athletesData[tempAthleteIndex].Role;

                var match = ClientMatch.This as Match;
                match.Field.RegisterRoleInfo(RoleConfig.GetRoleInfo(athleteVisual.Role));

                athleteVisual.Team = this;

                // Umpires receive ApplyUmpireDataState instead of ApplyDataState, sent to the
                // visual created in this pass.
                athleteVisual.SendMessage("ApplyUmpireDataState", athletesData[i]);

                Ixtarex.Engine.EventSender.AddEventListener(athleteVisual.gameObject, "OnPitchingStarted", Template_AthleteVisual.OnPitchingStarted, athleteVisual);

                athleteVisual?.Start();
            }

            MapAthletesToOwnedCardIds();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddToScore(int score = 1)
        {
            // Example: with Score 3, AddToScore() passes 4 to ModifyScore and AddToScore(2) passes
            // 5.
            ModifyScore(Score + score);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveFromScore(int score = 1)
        {
            // Example: with Score 3, RemoveFromScore(5) passes -2. Nothing here keeps the score at
            // or above zero.
            ModifyScore(Score - score);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ModifyScore(int score)
        {
            // Does nothing when no match is active. Otherwise it stores the new score and clears
            // this side's runner on the match controller, then on the team's control state.
            if (ClientMatch.This != null)
            {
                Score = score;
                this.ClientMatch.MatchController.SetRunner(Side, 0);
                // The user-controlled state wins when both components are present. The AI state is
                // only tried when there is no user state, and neither one is required.
                if (gameObject.GetComponent<UserControlledState>() != null)
                {
                    gameObject.GetComponent<UserControlledState>().SetRunner(ClientMatch.This.FinalResult, 0);
                }
                else if (gameObject.GetComponent<AIControlledState>() != null)
                {
                    gameObject.GetComponent<AIControlledState>().SetRunner(ClientMatch.This.FinalResult, 0);
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddAthlete(AthleteVisual athlete)
        {
            // Appends without a duplicate check, to the same list the Create methods fill.
            athletes.Add(athlete);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GenerateNumberAtlas()
        {
            // Destroy jersey name sprites if there are any, to ensure they are not using a previous atlas.
            AthleteVisual athleteVisual = null;
            for (int k = 0; k < athletes.Count; k++)
            {
                athleteVisual = athletes[k];
                var jerseyName = athleteVisual.GetComponent<JerseyName>();
                var jalleyName = jerseyName.Behaviour;
                jerseyName.FontName = "";
                if (jalleyName.SpriteNumber1 != null)
                {
                    GameObject.Destroy(jalleyName.SpriteNumber1);
                }
                if (jalleyName.SpriteNumber2 != null)
                {
                    GameObject.Destroy(jalleyName.SpriteNumber2);
                }
            }

            string jerseyNameString;

            if (nameNumberBitmap != null)
            {
                // Walks backwards so each removeChildAt index stays valid as later children shift
                // down.
                for (int i = nameNumberBitmap.numChildren - 1; i >= 0; --i)
                {
                    nameNumberBitmap.removeChildAt(i);
                }
            }

            // Widest text measured so far in this pass. It is seeded from the numberAtlas field's
            // text width, and a later name only counts if it beats it.
            int playersNameFieldWidth = 0;
            Ixtarex.Engine.UI.Flash.Display.BitmapData playerNameNumberBitmap = new Ixtarex.Engine.UI.Flash.Display.BitmapData(48, 48, true, new Ixtarex.Engine.UI.Flash.Display.Color(0xFFFFFFFF));
            // Every placeholder comes from the first athlete's UI template, so an empty athletes
            // list fails here.
            UiTemplateEntity mdcmed = athletes[0].GetComponent<UiTemplateEntity>();
            Ixtarex.Engine.UI.Flash.Text.TextField nameNumberTextField = mdcmed.GetChildByName("numberAtlas") as Ixtarex.Engine.UI.Flash.Text.TextField;
            nameNumberTextField.x = 0;
            nameNumberTextField.y = 0;
            nameNumberTextField.draw(playerNameNumberBitmap);
            if (UserInterface.Wrapper.TextField.Bridge.GetTextSize_width(nameNumberTextField) > playersNameFieldWidth)
            {
                playersNameFieldWidth = UserInterface.Wrapper.TextField.Bridge.GetTextSize_width(nameNumberTextField);
            }

            UiTemplateEntity numberMC = playerNameNumberBitmap.addChild(mdcmed.GetChildByName("numberPlaceholder") as Ixtarex.Engine.UI.Flash.Display.DisplayObject) as UiTemplateEntity;
            // From here on, nameNumberTextField is the number field inside the added placeholder,
            // not the numberAtlas field measured above.
            nameNumberTextField = numberMC.GetChildByName("numberTextfield") as Ixtarex.Engine.UI.Flash.Text.TextField;
            nameNumberTextField.autoSize = Ixtarex.Engine.UI.Flash.Text.TextFieldAutoSize.CENTER;
            nameNumberTextField.x = 0;
            nameNumberTextField.y = 0;
            for (int k = 0; k < athletes.Count; k++)
            {
                athleteVisual = athletes[k];
                // Only athletes on this team's side, plus any player avatar, get a name. The
                // others keep the blank font name set at the top.
                if ((athleteVisual.Role == Template_Game_RoleConfig_Type_Ins.PlayerAvatar) || (athleteVisual.Team.HomeOrAway == HomeOrAway))
                {
                    // Name source in priority order: an owned card's parsed name for a same-side
                    // athlete with a card id, then the game player's name for a player avatar,
                    // else the athlete's shown name with extra characters removed. A same-side
                    // avatar with a card therefore shows the card name.
                    if ((athleteVisual.Team.HomeOrAway == HomeOrAway) && (this as ClientTeam).OwnCard.TryGetValue(athleteVisual.PlayerID, out string cardId))
                    {
                        jerseyNameString = Ixtarex.Util.Util.GetNameShownIfAthleteState(athleteVisual.gameObject, true, CardDatabase.ParseName(CardUtility.GetCardById(User._Model.GetCollection(), cardId)?.Name));
                    }
                    else if (athleteVisual.Role == Template_Game_RoleConfig_Type_Ins.PlayerAvatar)
                    {
                        jerseyNameString = ClientMatch.This.Game.Player.Name;
                    }
                    else
                    {
                        jerseyNameString = Ixtarex.Util.Util.RemoveExtraCharacter(Ixtarex.Util.Util.GetNameShownIfAthleteState(athleteVisual.gameObject, true));
                    }
                    int extraOffset = GetJerseyNameExtraOffset(athleteVisual, true, 0);
                    // Stays 0 unless this athlete's name sets a new widest width, in which case it
                    // becomes the name's length.
                    int extra = 0;

                    Ixtarex.Engine.UI.Flash.Core.MovieClip templateMovieClip = playerNameNumberBitmap.addChild(mdcmed.GetChildByName("namePlaceholder") as Ixtarex.Engine.UI.Flash.Display.DisplayObject) as Ixtarex.Engine.UI.Flash.Core.MovieClip;

                    Ixtarex.Engine.UI.Flash.Text.TextField jerseyNameTextfield = null;
                    jerseyNameTextfield = templateMovieClip.getChildByName("nameTextfield") as Ixtarex.Engine.UI.Flash.Text.TextField;
                    jerseyNameTextfield.autoSize = Ixtarex.Engine.UI.Flash.Text.TextFieldAutoSize.CENTER;

                    int i = 0;
                    while (templateMovieClip.getChildByName("text" + ++i) != null)
                    {
                        templateMovieClip.removeChild(templateMovieClip.getChildByName("text" + i) as Ixtarex.Engine.UI.Flash.Display.DisplayObject);
                        i--;
                    }

                    jerseyNameTextfield.text = jerseyNameString;

                    jerseyNameTextfield.x = 0;
                    jerseyNameTextfield.y = 0;

                    // The name field is resized to its measured text, so the comparison below uses
                    // the real text size.
                    var textSize = Ixtarex.Util.Util.TextField_getTextSize(jerseyNameTextfield);

                    jerseyNameTextfield.width = textSize.Width;
                    jerseyNameTextfield.height = textSize.Height;

                    // Example: widest so far is 40 and this name measures 52 with 5 characters, so
                    // the widest becomes 52 and extra becomes 5. A 30-wide name leaves extra at 0.
                    if (textSize.Width > playersNameFieldWidth)
                    {
                        playersNameFieldWidth = (int)textSize.Width;
                        extra = jerseyNameString.Length;
                    }

                    UserInterface.Wrapper.TextField.Bridge.SetTextSize_width(nameNumberTextField, 20);
                    nameNumberTextField.text = athleteVisual.Jersey.ToString();

                    // The returned number is used below as a horizontal shift in NameOffsets.
                    int playerNameNumber = BridgeRef.Use_FlashToUnityBridge().BitmapData_draw(nameNumberBitmap, playerNameNumberBitmap);

                    var jerseyName = athleteVisual.GetComponent<JerseyName>();
                    // Turns the name half a turn about the vertical axis.
                    jerseyName.NameAngle = Ixtarex.Engine.Math.Quaternion.Euler(0, 180f, 0);
                    // The bounds grow with both offsets: extraOffset 4 and extra 5 give -39 to 39,
                    // and with both at zero the range is -30 to 30.
                    jerseyName.NameOffsetX = OffsetHelper.Instance.Range(-(30 + extraOffset + extra), 30 + extraOffset + extra);
                    // x is half the atlas width to the left, plus the draw result, minus 0.5. y is
                    // half the height down, minus 13.5 for a new widest name or 5.5 otherwise.
                    // Example: a 64 by 32 atlas, draw result 10 and extra 5 give (-22.5, -29.5).
                    jerseyName.NameOffsets = new Ixtarex.Engine.Math.Vector2?(new Ixtarex.Engine.Math.Vector2((float)(-nameNumberBitmap.width) * 0.5f + (float)playerNameNumber - 0.5f, (float)(-nameNumberBitmap.height) * 0.5f - (extra > 0 ? 13.5f : 5.5f)));
                    jerseyName.FontName = NameNumberAtlasName;
                }
            }

            // Only the temporary 48 by 48 drawing surface is released; nameNumberBitmap is kept.
            playerNameNumberBitmap.Dispose();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnDestroy()
        {
            base.OnDestroy();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void MapAthletesToOwnedCardIds()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            // Forwards the arguments unchanged to FieldAccessMap.
            FieldAccessMap.SetFastValue(token, level, value);
        }

        /// <summary>
        /// Fast-access tokens: RegisterAthleteInScenario maps to 0 and ApplyDataState maps to 1.
        /// </summary>
        private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>
        {
            { new FastTokenKey("RegisterAthleteInScenario", FastTokenKey.kMethod, 1, new string[]{ "T:Study.Game.AthleteVisual" }), 0 },
            { new FastTokenKey("ApplyDataState", FastTokenKey.kMethod, 1, new string[]{ "T:Study.Game.TeamDataState" }), 1 }
        };
    }
}
