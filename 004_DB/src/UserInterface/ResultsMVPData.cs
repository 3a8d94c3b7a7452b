/*
 * Holds three athlete cards for the MVP part of the results.
 */
namespace UserInterface
{
	public struct ResultsMVPData
	{
		public AthleteCardBaseData athlete1;
		public AthleteCardBaseData athlete2;
		public AthleteCardBaseData athlete3;
	}
}
