using System.Collections.Generic;
using System.Linq;
using DBGame;
using Ixtarex.Casper.Navigation;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface;
using UserInterface;
using UserInterface.BridgeTypes;
using UserInterface.Menus.Character;
using UserInterface.Shared.Gear;
using Xunit;

namespace Tests.UserInterface
{
    /// <summary>Character creation on a menu stack, with the test in the game's place on the other side of the bridge.</summary>
    public class CharacterMenuTests : UiTest
    {
        [Fact]
        public void TabsGenderSkinAndPartsGoToTheGameAndConfirmWaitsForAName()
        {
            var stage = NewStage(out var layer);
            var stack = new MenuStack();
            var bridge = BridgeComponent.GetBridge<MainBridgeComponent>(stage);

            // The game's side: the parts of the type asked for, of the current gender and tone; one locked.
            var gender = BodyPartGenders.Male;
            var tone = SkinTone.Light;
            var asked = new List<string>();
            bridge.BodyPartsDataRequested += type =>
            {
                asked.Add("parts " + type);
                var cards = new[] { "A", "B", "C" }.Select((n, i) => new BodyPartCard(new BodyPart
                    { m_name = type + n, m_type = type, m_gender = gender, m_skinTone = tone, m_rarity = Rarity.Common, m_title = "Parts." + n }, i < 2, i < 2 ? 0 : 90)).ToList();
                bridge.ProvideBodyPartsData(gender, tone, cards, 0);
            };
            bridge.SetBodyPartRequested += id => asked.Add("part " + id);
            bridge.SetGenderRequested += g => { asked.Add("gender " + g); gender = g; };
            bridge.SetSkinToneRequested += s => { asked.Add("skin " + s); tone = s; };
            var checkpoints = new List<Checkpoint>();
            bridge.CheckpointReached += checkpoints.Add;

            var menu = Push<CharacterMenu>(stack, layer, frames: 60);
            var panel = menu.customisationPanel;
            Assert.Equal(new[] { Checkpoint.CharacterInspected }, checkpoints);
            Assert.True(panel.btnHead.Selected);

            // A tab asks for its parts; a tapped unlocked card is worn, a locked one is not.
            Assert.True(stage.Tap(panel.btnTop));
            var cardsShown = panel.bodyPartsPane.content.Children.OfType<BodyPartItem>().ToList();
            Assert.Equal(new[] { "BodyA", "BodyB", "BodyC" }, cardsShown.Select(c => c.BodyPart.m_name));
            Assert.True(stage.Tap(cardsShown[1]));
            stage.Tap(cardsShown[2]);
            Assert.Same(cardsShown[1], panel.SelectedItem);
            // The locked card counts its time down while the menu shows.
            System.Threading.Thread.Sleep(1100);
            Frames(1);
            Assert.Equal(Strings.GlobalStrings.FormatShortTime(89), cardsShown[2].timer.Text);

            // The skin tab shows gender and tone; each asks the game and the parts again.
            Assert.True(stage.Tap(panel.btnSkin));
            Assert.True(panel.generalPanel.Visible);
            Assert.False(panel.bodyPartsPane.Visible);
            Assert.True(stage.Tap(panel.generalPanel.btnFemale));
            Assert.True(stage.Tap(panel.generalPanel.btnSkinDark));
            Assert.True(panel.generalPanel.btnFemale.Selected);
            Assert.True(panel.generalPanel.btnSkinDark.Selected);

            Assert.Equal(new[] { "parts Head", "parts Body", "part BodyB", "parts Head", "gender Female", "parts Head",
                "skin Dark", "parts Head" }, asked);

            // Confirm waits for a name (naming and confirming is the start path's).
            Assert.False(menu.btnConfirm.Enabled);
            var field = panel.generalPanel.userName.userName;
            Assert.True(stage.Tap(field));
            field.Text = "  Ana ";
            field.DispatchEvent("change", System.EventArgs.Empty);
            Assert.True(menu.btnConfirm.Enabled);
        }
    }
}
