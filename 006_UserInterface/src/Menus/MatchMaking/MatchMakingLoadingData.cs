/*
 * Carries four public fields whose names match the flags and the link that MatchMakingLoading
 * holds privately; each bool field starts false.
 */
using DB;

namespace UserInterface.Menus.MatchMaking
{
  public class MatchMakingLoadingData
  {
    public bool startConnectionFromMenu;
    public LinkID linkId;
    public bool alreadyConnected;
    public bool enableCancelInteraction;
  }
}
