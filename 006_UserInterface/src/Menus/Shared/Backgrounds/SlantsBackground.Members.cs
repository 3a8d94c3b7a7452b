/*
 * Describes the background's bottom graphic as nested objects: botGraphic holds doubloonsMenu and
 * doubloonsMenu2, and each has an onClickCount whose text is a string.
 */
namespace UserInterface.Menus.Shared.Backgrounds
{
    partial class SlantsBackground
    {
        public SlantsBackground.BotGraphicData botGraphic { get; set; }

        public class BotGraphicData
        {
            public SlantsBackground.BotGraphicData.DoubloonsMenuData doubloonsMenu { get; set; }

            public SlantsBackground.BotGraphicData.DoubloonsMenu2Data doubloonsMenu2 { get; set; }

            /// <summary>
            /// A separate type from DoubloonsMenuData despite identical shape, so code written for
            /// one menu does not accept the other. No level is initialized, so
            /// botGraphic.doubloonsMenu2.onClickCount.text needs every level assigned first.
            /// </summary>
            public class DoubloonsMenu2Data
            {
                public SlantsBackground.BotGraphicData.DoubloonsMenu2Data.OnClickCountData onClickCount { get; set; }

                public class OnClickCountData
                {
                    public string text { get; set; }
                }
            }

            public class DoubloonsMenuData
            {
                public SlantsBackground.BotGraphicData.DoubloonsMenuData.OnClickCountData onClickCount { get; set; }

                public class OnClickCountData
                {
                    public string text { get; set; }
                }
            }
        }
    }
}
