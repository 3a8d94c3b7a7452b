namespace Game
{
    public partial class BBRPlayerProfileData
    {
        /// <summary>The profile picture's transfers to and from the server.</summary>
        public PictureTransferDataService pictureTransferDataService = new PictureTransferDataService();
    }

    /// <summary>The profile picture's transfers: the current one holds where the picture is (none until one is made).</summary>
    public class PictureTransferDataService
    {
        private readonly PictureTransfer current = new PictureTransfer();

        public PictureTransfer GetCurrentTransfer()
        {
            return current;
        }
    }

    public class PictureTransfer
    {
        public string AvatarPath;
    }
}
