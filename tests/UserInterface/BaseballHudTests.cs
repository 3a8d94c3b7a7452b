/*
 * Checks a pitch selector list entry through the list's data handler interface: given pitch data
 * it fills its name, speed and stamina fields, and it rejects any other kind of data.
 */
using System;
using Ixtarex.Engine.UI.Controls.List;
using UserInterface;
using UserInterface.HUD.Pitching;
using Xunit;

namespace Tests.UserInterface
{
    /// <summary>The baseball HUDs (pitching, bases, batting) showing what the game gives them.</summary>
    public class BaseballHudTests : UiTest
    {
        [Fact]
        public void APitchListEntryShowsItsPitchAndTakesNothingElse()
        {
            IListDataHandler entry = new PitchSelectorListElement();
            var pitch = new PitchData { pitchScreenName = "Fastball", pitchMinSpeed = 88, pitchMaxSpeed = 96, CurrentStamina = 7 };
            entry.SetData(pitch);

            var element = (PitchSelectorListElement)entry;
            Assert.Equal("Fastball", element.pitchInfo.pitchName.text);
            // The shown speed is the middle of the range: (88 + 96) / 2 = 92.
            Assert.Equal("92 mph", element.pitchInfo.pitchSpeed.text);
            Assert.Equal("7", element.pitchIcon.staminaCount.text);
            Assert.Equal("92 mph", element.pitchInfoSavedPosition.pitchSpeed.text);
            Assert.Throws<InvalidCastException>(() => entry.SetData("Fastball"));
        }
    }
}
