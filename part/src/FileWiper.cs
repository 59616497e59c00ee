using System;
using System.IO;
using System.Threading;
using System.Security.Cryptography;

public sealed class FileWiper {
  // Delegates to Event Handlers.
  public delegate void PassProgressHandler  (PassProgressEventArgs e); // Progress
  public delegate void SectorProgressHandler(SectorProgressEventArgs e); // Erasing
  public delegate void CompletedHandler     (WipeCompletedEventArgs e); // End of Erasing
  public delegate void ErrorHandler         (FailureEventArgs e); // Exception Thrown During Processing

  #region Event handlers
    private PassProgressHandler passProgress;
    public void AddPassProgressHandler(PassProgressHandler value) { passProgress += value; }
    public void RemovePassProgressHandler(PassProgressHandler value) { passProgress -= value; }
    /// <summary>
    /// All four events are raised synchronously from Wipe, on the thread that calls it.
    /// </summary>
    private void OnPassProgress(int count, int total) { if(passProgress != null) passProgress.Invoke(new PassProgressEventArgs(count, total)); }
    
    private SectorProgressHandler secureDeleteProgress;
    public void AddSectorProgressHandler(SectorProgressHandler value) { secureDeleteProgress += value; }
    public void RemoveSectorProgressHandler(SectorProgressHandler value) { secureDeleteProgress -= value; }
    private void OnSecureDeleteProgress(int count, int total) { if(secureDeleteProgress != null) secureDeleteProgress.Invoke(new SectorProgressEventArgs(count, total)); }
    
    private CompletedHandler secureDeleteEnd;
    public void AddCompletedHandler(CompletedHandler value) { secureDeleteEnd += value; }
    public void RemoveCompletedHandler(CompletedHandler value) { secureDeleteEnd -= value; }
    private void OnSecureDeleteEnd() { if(secureDeleteEnd != null) secureDeleteEnd.Invoke(new WipeCompletedEventArgs()); }
    
    private ErrorHandler secureDeleteException;
    public void AddErrorHandler(ErrorHandler value) { secureDeleteException += value; }
    public void RemoveErrorHandler(ErrorHandler value) { secureDeleteException -= value; }
    private void OnSecureDeleteException(Exception e) { if(secureDeleteException != null) secureDeleteException.Invoke(new FailureEventArgs(e)); }
  #endregion

  /// <summary>
  /// Deletes the file securely.
  /// </summary>
  /// <param name="path">Full path of the file</param>
  /// <param name="passes">&gt;0 number of passes</param>
  public void Wipe(string path, int passes) {
    // Done before any file access so that, in a 32-bit process, System32 paths reach the real
    // 64-bit directories.
    Helper.Wow64Interop.DisableWow64FSRedirection(ref Helper.Wow64Interop.Wow64Value);//To access the 64bit file system
    try {
      // A missing path returns silently. Neither the completed nor the error event is raised.
      if(!File.Exists(path)) return;
      // Clears read-only and other attributes so the write open and the delete can succeed. The
      // open below uses FileShare.None, so a file held by another process fails into the error
      // event.
      File.SetAttributes(path, FileAttributes.Normal);

      // Calculate total number of write cycles needed for deleting
      // each one will erase 512 bytes of information
      double cycleCount = Math.Ceiling((double)new FileInfo(path).Length / 512);

      // Create dummy data to write over file
      Byte[] dummyData = new Byte[512];

      // Create random data generator
      RNGCryptoServiceProvider random = new RNGCryptoServiceProvider();

      // Open file for writing
      using(FileStream inputStream = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) {
        // Loop for each erase pass
        for(int i = 0; i < passes; i++) {
          // Runs once per pass. With passes 0 or less nothing is overwritten, yet the file is
          // still re-dated and deleted.
          OnPassProgress(i + 1, passes);

          // Move to beginning of file for each erase pass
          inputStream.Position = 0;

          // Loop for number of write cycles needed for this pass
          for(long j = 0; j < cycleCount; j++) {
            // Blocks are 512 bytes, rounded up. Example: 1,000 bytes gives 2 blocks, and writing
            // whole blocks grows the file to 1,024 bytes. An empty file gives 0. The int cast
            // wraps past int.MaxValue blocks (1 TiB).
            OnSecureDeleteProgress((int)(j + 1), (int)cycleCount);

            // Fill buffer with random data and write to file.
            random.GetBytes(dummyData);
            // Fresh random bytes for every block and pass, so no block repeats another's content.
            inputStream.Write(dummyData, 0, dummyData.Length);
          }//FOR
        }//FOR - PASSES
      }//USING - FILESTREAM

      // Reset all file times to Jan 1 2037
      DateTime lastWriteTime = new DateTime(2037, 1, 1, 0, 0, 0);
      // The DateTime has Kind Unspecified. The UTC setters run last, so the stored times end as
      // that value taken as UTC.
      File.SetCreationTime(path, lastWriteTime);
      File.SetLastAccessTime(path, lastWriteTime);
      File.SetLastWriteTime(path, lastWriteTime);
      File.SetCreationTimeUtc(path, lastWriteTime);
      File.SetLastAccessTimeUtc(path, lastWriteTime);
      File.SetLastWriteTimeUtc(path, lastWriteTime);

      // Retries the deletion a few times in case the file is still locked
      int fTries = 10;
      // Up to 10 tries, 500 ms apart, about 5 s in total. Every Delete exception is swallowed, and
      // after the tenth the loop just exits and the code below still runs.
      while(fTries > 0) {
        try {
          File.Delete(path);
          break;
        } catch {
          Thread.Sleep(500);
          fTries--;
        }//TRY
      }//WHILE

      // Final step which notifies the listeners that the file is done.
      OnSecureDeleteEnd();
    } catch(Exception e) {
      // Failures are reported through this event, not thrown. With no handler added they are
      // dropped.
      OnSecureDeleteException(e);
    }//TRY
  }//Wipe()
}//FileWiper class
