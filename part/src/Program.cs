using System;
using System.Windows.Forms;

internal static class Program {
  /// <summary>
  /// The verb goes under HKEY_CLASSES_ROOT\*, for every file; Helper.RightClickInstalled reads it there.
  /// </summary>
  private const string VerbClass = "*";

  /// <summary>
  /// The GUI's shell integration page starts this program with one of two arguments to switch
  /// the verb on or off; any other arguments are the paths to wipe.
  /// </summary>
  [STAThread]
  private static void Main(string[] args) {
    if(args.Length == 1 && args[0] == StringTable.aip(679465967)) {
      ShellExtensionRegistry.Register(Helper.Helper.ShellVerbGuid, VerbClass, "\"" + Application.ExecutablePath + "\" \"%1\"");
      return;
    }
    if(args.Length == 1 && args[0] == StringTable.aip(679464551)) {
      ShellExtensionRegistry.Unregister(Helper.Helper.ShellVerbGuid, VerbClass);
      return;
    }
    Application.EnableVisualStyles();
    Application.SetCompatibleTextRenderingDefault(false);
    Application.Run(new MainForm(args));
  }//Main()
}//Program class
