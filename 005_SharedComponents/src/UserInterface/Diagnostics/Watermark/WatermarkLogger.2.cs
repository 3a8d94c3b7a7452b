/*
 * Keeps the latest logged text on one lazily created shared instance and notifies subscribers each
 * time new text is logged.
 */
namespace SharedComponents.UserInterface.Diagnostics.Watermark
{
   public class WatermarkLogger
   {
      private static WatermarkLogger _instance;
      public static WatermarkLogger Instance => _instance ?? (_instance = new WatermarkLogger());
      public event LogEventHandler TextLogged;
      public delegate void LogEventHandler(string text);

      public void Log(string text)
      {
         // Stored before the event fires, so handlers reading Text see the new value.
         Text = text;
         TextLogged?.Invoke(Text);
      }

      public string Text { get; private set; } = string.Empty;
   }
}
