/*
 * Passes a message between processes through a flag file in the app data folder. One side writes
 * it with WriteFile, and the watcher reacts to its creation by reading the text and handing it to
 * the callback on the form's thread. Each construction, handled event and disposal starts a
 * background thread that keeps deleting the flag file, so the next write creates it anew. Events
 * are raised only after Activate, which the three-argument constructor calls when its flag is
 * true.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

internal sealed class SettingsFileWatcher : IDisposable
{
	private FileSystemWatcher _watcher;
	private readonly Form _parentForm;
	private bool disposedValue = false;
	
	static readonly string FlagFileOffLight = Path.Combine(Helper.Helper.AppData, "SignalFile.of"),
	                       FlagFile = Path.Combine(Helper.Helper.AppData, "SignalFile");
	public Action<string> Callback;
	public SettingsFileWatcher(Form waiter)
	{
		// Removes any leftover flag file, since rewriting an existing file raises no Created
		// event.
		StartCleanup();
		
		_parentForm = waiter;
		_watcher = new FileSystemWatcher {
			Filter = "SignalFile",
			Path = Helper.Helper.AppData,
			NotifyFilter = NotifyFilters.FileName
		};
	
		_watcher.Created += OnFileChanged;
	}

	public SettingsFileWatcher(Form waiter, Action<string> pta, bool act = false):this(waiter) {
		Callback = pta;
		if (act) { Activate(); }
	}

	private void OnFileChanged(object sender, FileSystemEventArgs e)
	{
		var c = ReadWatchedFile();
		
		if((Callback != null) && (_parentForm != null) && (c != null)) {
			// Invoke runs the callback on the form's thread and blocks this event thread until it
			// returns.
			_parentForm.Invoke(Callback, c);
		}
		
		StartCleanup();
	}
	
	public static string ReadWatchedFile()
	{
		// Retries every 100 ms while the writer still holds the file open; returns null once the
		// file is gone.
		while(true) {
			try {
				if(FlagFile != null) return File.ReadAllText(FlagFile);
			} catch(FileNotFoundException) {
				return null;
			} catch(IOException) {
				Thread.Sleep(100);
			}
		}
	}
	
	public static void StartCleanup()
	{			
		new Thread(DeleteFlagFileInBackground) { IsBackground = true, }.Start();
	}
	
	private static void DeleteFlagFileInBackground()
	{
		var startedAt = DateTime.Now;
		// Any delete failure is retried every 200 ms, stopping once the file is gone or the
		// timeout with 180 expires.
		while (File.Exists(FlagFile) && Helper.Helper.TimeoutNotExpired(startedAt, 180)) {
			try {
				File.Delete(FlagFile);
			} catch {
				Thread.Sleep(200);
			}
		}
	}
	
	public static void WriteFile(string message, bool off)
	{
		try
		{
			// The off flag selects the SignalFile.of path, which the watcher's filter does not
			// match; a null message writes empty text.
			File.WriteAllText(off? FlagFileOffLight : FlagFile, message??string.Empty);
		}
		catch (Exception ex) {
			Helper.Logger.AppendLine(".MSG", ex.Message, true);
		}
	}

	private void Activate()
	{
		try {
			_watcher.EnableRaisingEvents = true;
		} catch(ObjectDisposedException sb) {
			Helper.Logger.AppendLine(sb.Message, sb.StackTrace, false);
		}
	}

	public void Dispose()
	{
		ReleaseResources(true);
		GC.SuppressFinalize(this);
	}

	protected void ReleaseResources(bool disposing)
	{
		// The flag makes a second Dispose call do nothing.
		if (disposedValue == false) {
			if (disposing == true) {
				_watcher.EnableRaisingEvents = false;
				_watcher.Created -= OnFileChanged;
				StartCleanup();
				_watcher = null;
			}
			disposedValue = true;
		}
	}
}
