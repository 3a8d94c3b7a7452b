/*
 * A quick pitch choice: a pitch type, a target column and row, and a uint value m_usedByAI.
 */
namespace DB
{
	public class QuickPitchOption
	{
		public enum ID { }
		public ID m_id;
		public string m_name;
		public PitchTypes m_pitchType;
		public uint m_targetColumn;
		public uint m_targetRow;
		public uint m_usedByAI;
	}
}
