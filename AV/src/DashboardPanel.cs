/*
 * The dashboard user control shows protection, update, scan and trial status, and sends its
 * buttons and links to the main form stored by SetMainForm. The constructor fills in localized
 * texts and then applies theme colors through FontSetting. RefreshStatus rebuilds the changing
 * parts from Global settings, the update result and the cleaned-files history, using
 * UpdateUpdateStatus, UpdateNextScanText and UpdateScanModeText along the way. The chosen scan
 * mode is kept only as the drop button's text, which GetTagForText maps back to a menu item's Tag.
 * SetMainForm must run before any click arrives, because most handlers use GetMainForm's result
 * directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Helper;
using Setup;

public sealed partial class DashboardPanel : System.Windows.Forms.UserControl
{
	/// <summary>
	/// Tag of the current scan mode, recomputed from the drop button's text by UpdateScanModeText;
	/// it is null when that text matches no menu item.
	/// </summary>
	private string scanModeTag;

	/// <summary>
	/// Stays null until SetMainForm is called.
	/// </summary>
	private AV.BaseForm mainForm;

	/// <summary>
	/// Only GetDragOrigin and SetDragOrigin read or write this point in this class.
	/// </summary>
	private System.Drawing.Point dragOrigin;

	#region Constructor And Destructor
	public DashboardPanel()
	{
		InitializeComponent();

		// Unregistered users get one trial text when the trial has expired and another while it
		// runs; registered users keep the designer text, and UpdateTrialVisibility decides whether
		// the label is shown at all.
		if (Global.TrialExpired && !Global.IsRegistered)
		{
			trialStateLabel.Text = StringResources.LocalizedText156();
		}
		else if (!Global.TrialExpired && !Global.IsRegistered)
		{
			trialStateLabel.Text = StringResources.LocalizedText157();
		}

		protectionStateLabel.Text = StringResources.LocalizedText159();

		// Every culture except the one compared here gets the caption formatted with an extra
		// string appended; the compared culture gets the plain resource text.
		if (Helper.Helper.MyCultureInfo() != StringTable.aip(679450887))
		{
			realTimeCaptionLabel.Text = string.Format(StringTable.aip(679450894), StringResources.LocalizedText004(), StringTable.aip(679456115));
		}
		else
		{
			realTimeCaptionLabel.Text = StringResources.LocalizedText004();
		}

		cleanedCaptionLabel.Text = StringResources.LocalizedText153();

		productLabel.Text = LabelSetup.LabelName;

		detailsLink.Text = StringResources.LocalizedText035();

		updateStateLabel.Text = StringResources.LocalizedText160();

		lastScanLabel.Text = StringResources.LocalizedText150();

		scanButton.Text = StringResources.LocalizedText273();

		// On an OS whose major version is below 6, or a primary screen of exactly 800x600, both
		// right-aligned trial labels get 40 px of right padding, which moves their text left.
		if (Helper.Helper.OsVersion.Major < 6 || (Screen.PrimaryScreen.Bounds.Width == 800 && Screen.PrimaryScreen.Bounds.Height == 600))
		{
			trialStateLabel.Padding = new System.Windows.Forms.Padding(0, 0, 40, 0);

			trialEndLabel.Padding = new System.Windows.Forms.Padding(0, 0, 40, 0);
		}

		quickScanMenuItem.Text = StringResources.LocalizedText262();

		fullScanMenuItem.Text = StringResources.LocalizedText054();

		customScanMenuItem.Text = StringResources.LocalizedText051();

		// The button starts with the same text as quickScanMenuItem, so GetTagForText resolves it
		// to that item's tag before any choice is made.
		scanModeButton.Text = StringResources.LocalizedText262();

		// This runs last, so its theme colors replace the colors the designer set.
		FontSetting();
	}

	/// <summary>
	/// Builds the default layout, then adds the given labels, picture box and border edges as extra
	/// children and hides the second label.
	/// </summary>
	public DashboardPanel(KryptonWrapLabel kryptonWrapLabel, KryptonWrapLabel MainUI, KryptonWrapLabel kryptonWrapLabel3, KryptonWrapLabel kryptonWrapLabel4, KryptonWrapLabel kryptonWrapLabel5, KryptonWrapLabel kryptonWrapLabel6, KryptonWrapLabel kryptonWrapLabel7, PictureBox pictureBox1, KryptonBorderEdge kryptonBorderEdge1, KryptonBorderEdge kryptonBorderEdge2)
		: this()
	{
		this.Controls.Add(kryptonWrapLabel);
		this.Controls.Add(MainUI);
		this.Controls.Add(kryptonWrapLabel3);
		this.Controls.Add(kryptonWrapLabel4);
		this.Controls.Add(kryptonWrapLabel5);
		this.Controls.Add(kryptonWrapLabel6);
		this.Controls.Add(kryptonWrapLabel7);
		this.Controls.Add(this.infoIcon);
		this.Controls.Add(pictureBox1);
		this.Controls.Add(kryptonBorderEdge1);
		this.Controls.Add(kryptonBorderEdge2);
		MainUI.Visible = false;
	}
	#endregion

	public delegate void NotifyHandler();

	void FontSetting()
	{
		cleanedCountLabel.StateCommon.TextColor = ThemeColors.GoldAccent;
		// All twelve back and border colors of the default, common and tracking states get one
		// color, so the drop button no longer turns SlateGray on hover.
		scanModeButton.OverrideDefault.Back.Color1 = scanModeButton.OverrideDefault.Back.Color2 = scanModeButton.OverrideDefault.Border.Color1 = scanModeButton.OverrideDefault.Border.Color2 = scanModeButton.StateCommon.Back.Color1 = scanModeButton.StateCommon.Back.Color2 = scanModeButton.StateCommon.Border.Color1 = scanModeButton.StateCommon.Border.Color2 = scanModeButton.StateTracking.Back.Color1 = scanModeButton.StateTracking.Back.Color2 = scanModeButton.StateTracking.Border.Color1 = scanModeButton.StateTracking.Border.Color2 = ThemeColors.DarkSlate;
		// Sizes follow dpiScale; at a scale of 1.5 the menu becomes 180x105 and each item 180x33.
		scanModeMenu.Size = new System.Drawing.Size((int)(AV.BaseForm.dpiScale * 120f), (int)(AV.BaseForm.dpiScale * 70f));
		System.Drawing.Size itemSize = new System.Drawing.Size((int)(AV.BaseForm.dpiScale * 120f), (int)(AV.BaseForm.dpiScale * 22f));
		customScanMenuItem.Size = fullScanMenuItem.Size = quickScanMenuItem.Size = itemSize;
		trialEndLabel.StateCommon.TextColor = trialStateLabel.StateCommon.TextColor = ThemeColors.WhiteGrid;
		realTimeCaptionLabel.StateCommon.TextColor = productLabel.StateCommon.TextColor = updateStateLabel.StateCommon.TextColor = protectionStateLabel.StateCommon.TextColor = cleanedCaptionLabel.StateCommon.TextColor = updateDateCaptionLabel.StateCommon.TextColor = nextScanLabel.StateCommon.TextColor = lastScanLabel.StateCommon.TextColor = ThemeColors.BackgroundWhite;
		scanButton.SetCheckedTextColor(ThemeColors.AccentTeal);
		scanButton.SetNormalTextColor(ThemeColors.AccentTeal);
		scanButton.SetDisabledTextColor(Color.FromArgb(80, 112, 112, 112));
	}

	private AV.BaseForm GetMainForm()
	{
		return mainForm;
	}

	public void SetMainForm(AV.BaseForm form)
	{
		mainForm = form;
	}

	private void UpdateNextScanText()
	{
		// MinValue acts as a sentinel: if NextScanSchedule throws, or returns either extreme, the
		// label shows the fallback text instead of a date.
		DateTime nextScan = DateTime.MinValue;
		try
		{
			nextScan = ScheduledTasks.NextScanSchedule();
		}
		catch
		{
		}
		if (nextScan > DateTime.MinValue && nextScan < DateTime.MaxValue)
		{
			nextScanLabel.Text = string.Format(StringTable.aip(679451005), StringResources.LocalizedText152(), nextScan.ToShortDateString());
			return;
		}
		nextScanLabel.Text = string.Format(StringTable.aip(679451005), StringResources.LocalizedText152(), StringResources.LocalizedText145());
	}

	/// <summary>
	/// Unregistered users with an expired trial go to registration, and clicks are ignored while
	/// the engine is updating. ShowDialog blocks until the settings dialog closes, so the wait
	/// overlay stays up exactly that long.
	/// </summary>
	private void OnProtectionButtonClick(object sender, EventArgs e)
	{
		if (!Global.IsRegistered && Global.TrialExpired)
		{
			GetMainForm().ShowRegistrationDialog();
			return;
		}
		if (Global.Proxy.AvState == AvSrvEngine.SavapiHelper.SavapiState.Updating)
		{
			return;
		}
		GetMainForm().ShowWaitOverlay();
		AV.popSettings settings = new AV.popSettings(this, GetMainForm());
		settings.ShowDialog();
		GetMainForm().HideWaitOverlay();
	}

	private void OnScanButtonClick(object sender, EventArgs e)
	{
		// The tag is recomputed first because the button text may have changed. The custom tag
		// opens the scan view, and any other tag starts a scan in the scan panel, with e passed as
		// both arguments.
		UpdateScanModeText();
		if (scanModeTag == StringTable.aip(679452126))
		{
			GetMainForm().ShowView(NavigationTarget.Scan);
			return;
		}
		GetMainForm().ScanPanel.OnScanClicked(e, e);
	}

	internal void RefreshStatus()
	{
		UpdateUpdateStatus();
		// The end date is today plus the days left; with TrialWillLastDays 30 and TrialDays() 12
		// it is 18 days from now, and once more days have passed than the trial allows it falls in
		// the past.
		DateTime trialEnd = DateTime.Now.Add(new TimeSpan(Global.TrialWillLastDays - Helper.Helper.TrialDays(), 0, 0, 0));
		trialEndLabel.Text = trialEnd.ToShortDateString();
		DateTime lastScan = Global.Settings.LastScan;
		UpdateNextScanText();
		UpdateScanModeText();
		// A LastScan of MinValue means no scan yet and shows the fallback text.
		lastScanLabel.Text = string.Format(StringTable.aip(679451005), StringResources.LocalizedText150(), lastScan == DateTime.MinValue ? StringResources.LocalizedText145() : lastScan.ToShortDateString());
		realTimeToggleLink.Text = Global.Settings.ApEnabled ? StringResources.LocalizedText162() : StringResources.LocalizedText161();
		updateDateCaptionLabel.Text = StringResources.LocalizedText158();
		// An UpdateDate of MinValue shows today's date instead.
		if (Global.Settings.UpdateDate != DateTime.MinValue)
		{
			updateDateLabel.Text = Global.Settings.UpdateDate.ToShortDateString();
		}
		else
		{
			updateDateLabel.Text = DateTime.Today.ToShortDateString();
		}
		try
		{
			// If reading the history fails, the stack trace is logged and the count label keeps
			// its previous text.
			AvSrvEngine.History history = new AvSrvEngine.History(Global.Settings.HistoryDirectory);
			// A count of exactly 1 uses the singular resource; 0 or 2 use the other.
			cleanedCountLabel.Text = string.Format(StringTable.aip(679451005), history.TotalFilesCleaned, history.TotalFilesCleaned != 1 ? StringResources.LocalizedText155() : StringResources.LocalizedText154());
		}
		catch (Exception ex)
		{
			Logger.AppendLine(StringTable.aip(679452109) + ex.StackTrace, string.Empty, false);
		}
		// Each branch sets the button images, state text, picture and link color together, so the
		// whole protection block always matches ApEnabled.
		if (!Global.Settings.ApEnabled)
		{
			protectionButton.Image = ImageResources.BitmapResource24();
			protectionButton.SetNormalImage(ImageResources.BitmapResource24());
			protectionButton.SetCheckedImage(ImageResources.BitmapResource26());
			protectionButton.SetHoverImage(ImageResources.BitmapResource25());
			protectionStateLabel.Text = StringResources.LocalizedText159();
			protectionStateLabel.StateCommon.TextColor = ThemeColors.BackgroundWhite;
			protectionImage.Image = ImageResources.BitmapResource49();
			realTimeToggleLink.StateCommon.TextColor = ThemeColors.ButtonWhite;
			return;
		}
		protectionButton.Image = ImageResources.BitmapResource21();
		protectionButton.SetNormalImage(ImageResources.BitmapResource21());
		protectionButton.SetCheckedImage(ImageResources.BitmapResource23());
		protectionButton.SetHoverImage(ImageResources.BitmapResource22());
		protectionStateLabel.Text = StringResources.LocalizedText455();
		protectionStateLabel.StateCommon.TextColor = ThemeColors.BackgroundWhite;
		protectionImage.Image = ImageResources.BitmapResource51();
		realTimeToggleLink.StateCommon.TextColor = ThemeColors.AccentTealBorder;
	}

	/// <summary>
	/// Used as a consistency check: the label showing the enabled text while the setting is off
	/// means the display is stale, so the engine is told to disable (when a proxy exists) and the
	/// view is redrawn.
	/// </summary>
	public void SyncApState()
	{
		if (protectionStateLabel.Text == StringResources.LocalizedText455() && !Global.Settings.ApEnabled)
		{
			if (Global.Proxy != null)
			{
				Global.Proxy.SetApEnable(false);
			}
			RefreshStatus();
		}
	}

	private void UpdateScanModeText()
	{
		// A text that matches no item gives a null tag and leaves the button unchanged; otherwise
		// the text is rewritten from the resource that belongs to its tag.
		scanModeTag = GetTagForText(scanModeButton.Text);
		if (scanModeTag == StringTable.aip(679451947))
		{
			scanModeButton.Text = StringResources.LocalizedText262();
		}
		else if (scanModeTag == StringTable.aip(679451927))
		{
			scanModeButton.Text = StringResources.LocalizedText054();
		}
		else if (scanModeTag == StringTable.aip(679452126))
		{
			scanModeButton.Text = StringResources.LocalizedText051();
		}
	}

	public void UpdateUpdateStatus()
	{
		Helper.Helper.MyCultureInfo();
		// A result of -1 gets the same images as Failed but its own text; results other than -1,
		// Failed, Success and UpToDate leave the button and label as they were.
		if ((int)Global.UpdateResult == -1)
		{
			updateButton.Image = ImageResources.BitmapResource28();
			updateButton.SetNormalImage(ImageResources.BitmapResource28());
			updateButton.SetCheckedImage(ImageResources.BitmapResource30());
			updateButton.SetHoverImage(ImageResources.BitmapResource29());
			updateStateLabel.Text = StringResources.LocalizedText445();
			updateStateLabel.StateCommon.TextColor = ThemeColors.BackgroundWhite;
			return;
		}
		if (Global.UpdateResult == SavapiNET.UpdateResult.Failed)
		{
			updateButton.Image = ImageResources.BitmapResource28();
			updateButton.SetNormalImage(ImageResources.BitmapResource28());
			updateButton.SetCheckedImage(ImageResources.BitmapResource30());
			updateButton.SetHoverImage(ImageResources.BitmapResource29());
			updateStateLabel.Text = StringResources.LocalizedText151();
			updateStateLabel.StateCommon.TextColor = ThemeColors.BackgroundWhite;
			return;
		}
		if (Global.UpdateResult == SavapiNET.UpdateResult.Success || Global.UpdateResult == SavapiNET.UpdateResult.UpToDate)
		{
			updateButton.Image = ImageResources.BitmapResource27();
			updateButton.SetNormalImage(ImageResources.BitmapResource27());
			updateButton.SetCheckedImage(ImageResources.BitmapResource32());
			updateButton.SetHoverImage(ImageResources.BitmapResource31());
			updateStateLabel.Text = StringResources.LocalizedText160();
			updateStateLabel.StateCommon.TextColor = ThemeColors.BackgroundWhite;
		}
	}

	/// <summary>
	/// Exceptions from the activation request are swallowed, and the call is skipped when no main
	/// form is set.
	/// </summary>
	private void OnUpdateButtonClick(object sender, EventArgs e)
	{
		try
		{
			if (GetMainForm() != null)
			{
				GetMainForm().OnActivateRequested();
			}
		}
		catch
		{
		}
	}

	public System.Drawing.Point GetDragOrigin()
	{
		return dragOrigin;
	}

	protected void SetDragOrigin(System.Drawing.Point origin)
	{
		dragOrigin = origin;
	}

	private void OnDetailsLinkClick(object sender, EventArgs e)
	{
		GetMainForm().ShowTrayMenu();
	}

	public void UpdateTrialVisibility()
	{
		// Both trial labels are shown only to unregistered users.
		trialEndLabel.Visible = trialStateLabel.Visible = !Global.IsRegistered;
	}

	private void OnScanModeItemClick(object sender, EventArgs e)
	{
		// The scan panel's radioOn box is cleared for every choice and set again only for the custom
		// mode, so it tracks the selected mode.
		GetMainForm().ScanPanel.radioOn.Checked = false;
		// The clicked item's text becomes the button text, and the mode is remembered only through
		// it.
		scanModeButton.Text = (sender as ToolStripMenuItem).Text;
		if (GetTagForText(scanModeButton.Text) == StringTable.aip(679452126))
		{
			GetMainForm().ScanPanel.radioOn.Checked = true;
			GetMainForm().ShowView(NavigationTarget.Scan);
		}
	}

	/// <summary>
	/// Linear search that returns the Tag of the first item whose text equals the argument, or null
	/// when none does, so item texts must stay distinct. All three items are ToolStripMenuItem
	/// instances.
	/// </summary>
	internal string GetTagForText(string text)
	{
		for (int i = 0; i < scanModeMenu.Items.Count; i++)
		{
			ToolStripItem item = scanModeMenu.Items[i];
			if ((item as ToolStripMenuItem).Text == text)
			{
				return item.Tag.ToString();
			}
		}
		return null;
	}

	private void OnRealTimeToggleClick(object sender, EventArgs e)
	{
		// Same guards as the protection button: registration first, then ignore the click while
		// the engine is updating.
		if (!Global.IsRegistered && Global.TrialExpired)
		{
			GetMainForm().ShowRegistrationDialog();
			return;
		}
		if (Global.Proxy.AvState == AvSrvEngine.SavapiHelper.SavapiState.Updating)
		{
			return;
		}
		// The setting is flipped first and then pushed, in order, to the engine, the client host's
		// protection state and a balloon message for the new state, before the view is redrawn
		// from the new value.
		Global.Settings.ApEnabled = !Global.Settings.ApEnabled;
		Global.Proxy.SetApEnable(Global.Settings.ApEnabled);
		GetMainForm().GetClientHost().SetProtectionState(Global.Settings.ApEnabled);
		GetMainForm().GetClientHost().ShowBalloon(Global.Settings.ApEnabled ? StringResources.LocalizedText370() : StringResources.LocalizedText369());
		RefreshStatus();
	}
}
