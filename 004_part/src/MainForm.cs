using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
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
