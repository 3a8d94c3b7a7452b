/*
 * Gives CardAssetLoaderSmall show, hide and image loading by path, with a MainMC object, null
 * until assigned, that holds a visible flag.
 */
namespace UserInterface.Menus.Shared.Cards
{
    partial class CardAssetLoaderSmall
    {
        public void Hide()
        {
        }

        public void Show()
        {
        }

        public void loadImage(string path)
        {
        }

        public CardAssetLoaderSmall.MainMCData MainMC { get; set; }

        public class MainMCData
        {
            public bool visible { get; set; }
        }
    }
}
