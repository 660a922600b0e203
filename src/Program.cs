using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

internal static class Program
{
  /// <summary>
  /// Builds the path where electron.exe is expected under a folder's node_modules tree, both to
  /// test candidate folders and to pick the file to launch.
  /// </summary>
  private static string ElectronPath(string folder)
  {
    return Path.Combine(folder, "node_modules", "electron", "dist", "electron.exe");
  }

  /// <summary>
  /// Checks the three candidates in order and returns the first that holds both electron.exe and
  /// main.js; if none match, the input folder comes back unchanged and Main's existence check
  /// reports the error.
  /// </summary>
  private static string FindAppFolder(string folder)
  {
    var candidates = new[]
    {
      folder,
      Path.Combine(folder, "Edge Lab"),
      Path.Combine(folder, "Poker MTT ICM PKO Tracker")
    };

    foreach (var candidate in candidates)
    {
      if (File.Exists(ElectronPath(candidate)) && File.Exists(Path.Combine(candidate, "main.js"))) return candidate;
    }

    return folder;
  }

  [STAThread]
  private static void Main()
  {
    // Searches from the launcher's own directory, not the current working directory.
    var appFolder = FindAppFolder(AppDomain.CurrentDomain.BaseDirectory);
    var electron = ElectronPath(appFolder);

    if (!File.Exists(electron))
    {
      MessageBox.Show(
        "Nao foi possivel encontrar o Electron em node_modules\\electron\\dist\\electron.exe.\n\n" +
        "Abra o Edge Lab pela pasta extraida ou execute \"Criar atalho na Area de Trabalho.vbs\".\n" +
        "Nao copie apenas o arquivo \"Abrir Edge Lab.exe\" para a Area de Trabalho; crie um atalho para ele.",
        "Edge Lab",
        MessageBoxButtons.OK,
        MessageBoxIcon.Error
      );
      return;
    }

    // The "." argument makes Electron load the app from the working directory, which is the folder
    // found above.
    var startInfo = new ProcessStartInfo
    {
      FileName = electron,
      Arguments = ".",
      WorkingDirectory = appFolder,
      UseShellExecute = false
    };

    Process.Start(startInfo);
  }
}
