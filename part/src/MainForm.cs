using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using ComponentFactory.Krypton.Toolkit;
using Setup;
using Helper;

public sealed partial class MainForm:Form {
  #region Instance fields
    private string[] paths;
    private bool cancelled;
    private IContainer components;
    private StyledButton cmdCancel;
    private StyledButton cmdDelete;
    private BackgroundWorker backgroundWorker;
    private KryptonWrapLabel kryptonWrapLabel;
    private System.Windows.Forms.ProgressBar progressBar;
  #endregion

  public MainForm(string[] lastMsg) {
    InitializeComponent();
    // Holds the launch paths. It is assigned before readFiles runs at the end of the constructor.
    paths = lastMsg;

    #region Sets Icon
      Icon = Resources2.GetIcon();
    #endregion

    // Must come before the caption lookups below, because each getter reads the culture in force
    // at call time.
    Strings.SetCulture(new System.Globalization.CultureInfo(Helper.Helper.MyCultureInfo()));

    cmdDelete.Text = Strings.GetTitleText();
    cmdCancel.Text = Strings.GetSubtitleText();
    Text = LabelSetup.LabelName;
    kryptonWrapLabel.Text = Strings.GetWarningText();

    readFiles();
  }//Constructor

  protected override void Dispose(bool disposing) {
    if(disposing && components != null) components.Dispose();
    base.Dispose(disposing);
  }//Dispose()

  /// <summary>
  /// Overwrite passes per file.
  /// </summary>
  private const int WipePasses = 3;

  /// <summary>
  /// Replaces the launch paths with the files to wipe: a folder gives every file beneath it.
  /// </summary>
  private void readFiles() {
    List<string> files = new List<string>();
    foreach(string path in paths) {
      if(Directory.Exists(path)) files.AddRange(Directory.GetFiles(path, "*", SearchOption.AllDirectories));
      else files.Add(path);
    }//FOREACH
    paths = files.ToArray();
  }//readFiles()

  private void cmdDelete_Click(object sender, EventArgs e) {
    if(backgroundWorker.IsBusy) return;
    cmdDelete.Enabled = false;
    WorkerState state = new WorkerState();
    state.owner = this;
    state.pendingFiles = new List<string>(paths);
    state.failedFiles = new List<string>();
    backgroundWorker.RunWorkerAsync(state);
  }//cmdDelete_Click()

  /// <summary>
  /// While the wipe runs it stops after the current file; otherwise it closes the form.
  /// </summary>
  private void cmdCancel_Click(object sender, EventArgs e) {
    cancelled = true;
    if(backgroundWorker.IsBusy) backgroundWorker.CancelAsync();
    else Close();
  }//cmdCancel_Click()

  /// <summary>
  /// Wipes the pending files one by one; a file whose wipe fails goes to failedFiles.
  /// </summary>
  private static void backgroundWorker_DoWork(object sender, DoWorkEventArgs e) {
    WorkerState state = (WorkerState)e.Argument;
    BackgroundWorker worker = state.owner.backgroundWorker;
    FileWiper wiper = new FileWiper();
    int index = 0, pass = 1, passes = 1, percent = -1;
    wiper.AddPassProgressHandler(delegate(PassProgressEventArgs p) { pass = p.GetCount(); passes = p.GetTotal(); });
    wiper.AddSectorProgressHandler(delegate(SectorProgressEventArgs p) {
      double done = index + (pass - 1 + (double)p.GetCount() / p.GetTotal()) / passes;
      int value = (int)(done * 100 / state.pendingFiles.Count);
      if(value != percent) worker.ReportProgress(percent = value);
    });
    wiper.AddErrorHandler(delegate(FailureEventArgs f) { state.failedFiles.Add(state.pendingFiles[index]); });
    for(index = 0; index < state.pendingFiles.Count; index++) {
      if(worker.CancellationPending) { e.Cancel = true; return; }
      wiper.Wipe(state.pendingFiles[index], WipePasses);
    }//FOR
    worker.ReportProgress(100);
    e.Result = state;
  }//backgroundWorker_DoWork()

  private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
    progressBar.Value = e.ProgressPercentage;
  }//backgroundWorker_ProgressChanged()

  private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
    if(!cancelled || e.Error != null) {
      if(e.Error != null) MessageBox.Show(this, Strings.GetErrorText() + Environment.NewLine + e.Error.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
      else {
        WorkerState state = (WorkerState)e.Result;
        if(state.failedFiles.Count > 0) MessageBox.Show(this, Strings.GetErrorText() + Environment.NewLine + string.Join(Environment.NewLine, state.failedFiles.ToArray()), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        else MessageBox.Show(this, Strings.GetCompletionText(), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
    }
    Close();
  }//backgroundWorker_RunWorkerCompleted()

  #region Support classes
    private sealed class WorkerState {
      public MainForm owner;
      public List<string> pendingFiles;
      public List<string> failedFiles;
    }//WorkerState class
  #endregion

  /// <summary>
  /// Delegate function for exceptions detected in background worker thread display.
  /// </summary>
  public delegate void ErrorCallback(Exception e);
}//MainForm class
