using System;

/// <summary>
/// count is the 1-based pass number and total is the number of passes, e.g. 2 of 3.
/// </summary>
public sealed class PassProgressEventArgs:EventArgs {
  private readonly int count;
  private readonly int total;
  public PassProgressEventArgs(int count, int total) {
    this.count = count;
    this.total = total;
  }//Constructor
  public int GetCount(){ return count; }
  public int GetTotal(){ return total; }
}//PassProgressEventArgs class

/// <summary>
/// count is the 1-based 512-byte block within the current pass and restarts at 1 each pass. total
/// is the block count.
/// </summary>
public sealed class SectorProgressEventArgs:EventArgs {
  private readonly int count;
  private readonly int total;
  public SectorProgressEventArgs(int count, int total) {
    this.count = count;
    this.total = total;
  }//Constructor
  public int GetCount(){ return count; }
  public int GetTotal(){ return total; }
}//SectorProgressEventArgs class

public sealed class WipeCompletedEventArgs:EventArgs {
  public WipeCompletedEventArgs(){}//Constructor
}//WipeCompletedEventArgs class

/// <summary>
/// Carries the exception caught in Wipe. GetError returns that same object.
/// </summary>
public sealed class FailureEventArgs:EventArgs {
  #region Instance fields
    private readonly Exception message;
  #endregion

  #region Public constructors
    public FailureEventArgs(Exception e){ message = e; }
  #endregion

  #region Public instance methods
    public Exception GetError(){ return message; }
  #endregion
}//FailureEventArgs class
