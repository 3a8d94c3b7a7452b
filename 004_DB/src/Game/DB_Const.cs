/*
 * Gives short local aliases to Ixtarex.Design types and declares a parameterless delegate type
 * that returns an OnlineConnectionManager.
 */
using Errors = Ixtarex.Design.Errors;
using Pattern = Ixtarex.Design.Pattern;
using PatternDic = Ixtarex.Design.PatternDictionary;
using PatternTable = Ixtarex.Design.PatternTable;
using PatternTableList = Ixtarex.Design.PatternTableList;
using PatternPath = Ixtarex.Design.PatternPath;
using PatternPathList = Ixtarex.Design.PatternPathList;

namespace Game
{
	/// <summary>
	/// Any parameterless method returning an OnlineConnectionManager matches, so a holder can get a
	/// manager without knowing how it is built.
	/// </summary>
	public delegate OnlineConnectionManager OnlineConnectionManagerFactory();
}
