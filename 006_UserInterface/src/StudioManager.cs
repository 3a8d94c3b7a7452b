/// <summary>The studio's manager, whose members the career help (CareerHelp.cs) imports; it calls none of them.</summary>
public static class StudioManager
{
}
