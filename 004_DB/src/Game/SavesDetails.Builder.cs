namespace Game
{
    public partial class SavesDetails
    {
        /// <summary>Builds a slot's details step by step (SaveManagerMenu: an emptied slot's defaults, marked active).</summary>
        public class Builder
        {
            private readonly SavesDetails details = new SavesDetails();

            /// <summary>An empty slot: no club, blank texts, index 0.</summary>
            public Builder setDefaults()
            {
                details.clubID = default(DB.Club.ID);
                details.teamName = "";
                details.saveTime = "";
                details.empty = true;
                details.index = 0;
                details.gamesPlayed = "";
                return this;
            }

            /// <summary>The slot the details are for.</summary>
            public Builder setActiveSave(int slot)
            {
                details.index = slot;
                return this;
            }

            public SavesDetails createSavesDetails()
            {
                return details;
            }
        }
    }
}
