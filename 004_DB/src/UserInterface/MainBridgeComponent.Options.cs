using System.Collections.Generic;

namespace UserInterface
{
    /// <summary>
    /// What the baseball settings pane (006 Options GameSettings) asks the main bridge: whether voice chat is
    /// on (as EnableVoiceChat last set it) and the id of a client command by its name (ids are given in the
    /// order the names are first asked for, from 1).
    /// </summary>
    public partial class MainBridgeComponent
    {
        private bool voiceChatEnabled;
        private readonly Dictionary<string, int> clientCommandIds = new Dictionary<string, int>();

        public bool IsVoiceChatEnabled()
        {
            return voiceChatEnabled;
        }

        public int getCommandIDByClientCommandName(string name)
        {
            int id;
            if (!clientCommandIds.TryGetValue(name, out id))
            {
                id = clientCommandIds.Count + 1;
                clientCommandIds.Add(name, id);
            }
            return id;
        }
    }
}
