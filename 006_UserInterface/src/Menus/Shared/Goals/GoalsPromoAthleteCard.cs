/*
 * Promotion athlete card clip holding a card loader plus position and hand text fields.
 */
using SharedComponents.UserInterface.Control;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using UI = UserInterface;
using UserInterface.Menus.Shared.Cards;

namespace UserInterface.Menus.Shared.Goals
{
	public partial class GoalsPromoAthleteCard: MovieClip, IFastAccess
	{
		public UserInterface.Menus.Shared.Cards.CardAssetResizableLoader loader;
		
		public Textfield position;

		public Textfield hand;
        
		public GoalsPromoAthleteCard(): base()
		{

		}

        /// <summary>
        /// Virtual with an empty body, so calling it on this type changes nothing.
        /// </summary>
        public virtual void SetData(AthleteCardBaseData data)
		{
		}

    }
}
