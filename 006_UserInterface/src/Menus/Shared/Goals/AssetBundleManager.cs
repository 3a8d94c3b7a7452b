/*
 * Names asset entries through two static trees, both null until assigned:
 * Assets.Icon.Get.Button.Trophy and Packed.Goals.BtnIconTrophy, each typed object. No nested level
 * has an initializer, so reading a leaf needs the whole chain assigned first, or
 * NullReferenceException is thrown at the first null level. The two leaf names match the
 * btnIconTrophy and trophy parameters of GoalsButton's loader Load.
 */
namespace UserInterface.Menus.Shared.Goals
{
    public class AssetBundleManager
    {
        public static AssetBundleManager.AssetsType Assets { get; set; }

        public static AssetBundleManager.PackedType Packed { get; set; }

        public class AssetsType
        {
            public AssetBundleManager.AssetsType.IconData Icon { get; set; }

            public class IconData
            {
                public AssetBundleManager.AssetsType.IconData.GetData Get { get; set; }

                public class GetData
                {
                    public AssetBundleManager.AssetsType.IconData.GetData.ButtonData Button { get; set; }

                    public class ButtonData
                    {
                        public object Trophy { get; set; }
                    }
                }
            }
        }

        public class PackedType
        {
            public AssetBundleManager.PackedType.GoalsData Goals { get; set; }

            public class GoalsData
            {
                public object BtnIconTrophy { get; set; }
            }
        }
    }
}
