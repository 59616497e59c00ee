/*
 * Lists quarantined files in a GlacialList and lets the user restore or delete them, and enforces
 * an age limit on how long they are kept. LoadItems reads the quarantine directory and builds rows
 * on a worker thread while the UI thread keeps pumping messages; afterwards it asks the service
 * proxy to delete items older than the configured day count. A restore goes through a confirmation
 * dialog and the proxy, and then the view waits for the proxy's QuarantineUpdated event to drop
 * the checked rows and close the shared progress dialog. Each row carries its QuarantineItem in
 * Tag, and the checked and selected rows decide which buttons are enabled. SetParentForm must be
 * called before LoadItems or any handler runs, because overlays, navigation and current-view
 * checks all go through the parent form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AV;
using AV.ListView;
using Helper;
using AvSrvEngine;
using Setup;
using ComponentFactory.Krypton.Toolkit;
using System.Threading;

public sealed class QuarantineView : UserControl
{
	/// <summary>
	/// Quarantine paths that Populate found to be past the retention limit. LoadItems creates a new
	/// list on each load and sends it for deletion in its finally block, but only on a non-forced
	/// load.
	/// </summary>
	List<string> lstQuarantineItemsToDelete;
	/// <summary>
	/// Progress dialog shared by LoadItems, Populate, the restore-progress handler, lbRestore_Click
	/// and UpdateQuarantined. Each of them checks for null or disposed before using it, because it
	/// may belong to an earlier operation.
	/// </summary>
	WaitDialog waitingForm;
	/// <summary>
	/// Set by lbRestore_Click after a restore request is sent. UpdateQuarantined acts only while it
	/// is true and then clears it, so QuarantineUpdated events that are not tied to a restore leave
	/// the list as it is.
	/// </summary>
	bool IsRestoreCompleted;
	/// <summary>
	/// Built in InitializeGlacialList rather than the designer; each row's Tag holds the
	/// QuarantineItem it shows.
	/// </summary>
	GlacialList glObject;
	/// <summary>
	/// Null until SetParentForm is called; GetParentForm returns it as is.
	/// </summary>
	BaseForm ucBaseForm;

	public QuarantineView()
	{
		InitializeComponent();
		InitializeGlacialList();

		// On a Vietnamese UI culture the restore button gets a smaller bold font, replacing the
		// 9pt one set in InitializeComponent.
		if (Helper.Helper.MyCultureInfo() == "vi-VN")
		{
			btnRestore.Font = new Font(
				"Microsoft Sans Serif",
				8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
		}

		lblTitleQuery.Text = string.Format(StringResources.LocalizedText101(), LabelSetup.LabelName);
		lblQueryFalsePositive.Text = StringResources.LocalizedText102();
		lblQueryFalsePositive2.Text = StringResources.LocalizedText257();
		lblQueryQuarantineRAV.Text = string.Format(StringResources.LocalizedText125(), LabelSetup.LabelName);
		lblAnotherChoice.Text = StringResources.LocalizedText124();
		lblSeeSetting.Text = StringResources.LocalizedText115();
		lblDaysToKeepItems.Text = StringResources.LocalizedText123();
		helpLink.Text = StringResources.LocalizedText035();
		// Replaces the text just set on lblDaysToKeepItems with the real retention text; the list
		// is still empty at this point, so no items are deleted yet.
		UpdateDaysToKeepItems();

		btnQuarantineSelectNone.Text = StringResources.LocalizedText013();
		btnQuarantineSelectAll.Text = StringResources.LocalizedText310();
		btnRestore.Text = StringResources.LocalizedText039();
		btnQuarantineSelectSafe.Text = StringResources.LocalizedText038();
		btnQuarantineDelete.Text = StringResources.LocalizedText030();

		// Widths are design pixels times dpiScale, so with a scale of 1.25 the first column
		// becomes 475 pixels wide.
		glObject.Columns.Add(StringResources.LocalizedText349(), (int)(380 * BaseForm.dpiScale)).Sortable = true;
		glObject.Columns.Add(StringResources.LocalizedText265(), (int)(102 * BaseForm.dpiScale)).Sortable = true;
		glObject.Columns.Add(StringResources.LocalizedText266(), (int)(112 * BaseForm.dpiScale)).Sortable = true;
		glObject.Columns.Add(StringResources.LocalizedText052(), (int)(96 * BaseForm.dpiScale)).Sortable = true;
		glObject.Columns.Add(StringResources.LocalizedText047(), (int)(74 * BaseForm.dpiScale)).Sortable = true;

		// Only the path column shows checkboxes; the checked rows are what restore, delete and
		// select-all act on.
		glObject.Columns[0].CheckBoxes = true;
		glObject.Columns[3].Sortable = true;
		// Columns 2 and 4 sort numerically, using the Key set on each sub item in Populate.
		glObject.Columns[2].NumericSort = glObject.Columns[4].NumericSort = true;

		Global.Proxy.QuarantineUpdated += UpdateQuarantined;
		// Progress events may arrive on another thread, so the increment is marshalled to the UI
		// thread with Invoke before the dialog is touched.
		Global.Proxy.QuarantineRestoreProgress += delegate(string p, int q)
		{
			this.Invoke(new Action(() =>
				{
					if (waitingForm != null && !waitingForm.IsDisposed)
					{
						waitingForm.IncrementProgress();
					}
				}));
		};
		// Runs after the texts are set and overrides the white label colours from
		// InitializeComponent with theme colours.
		SetLinkLabelStyle();
	}

	/// <summary>
	/// Runs the parameterless constructor first, then adds the caller's controls to this view. The
	/// parameter names hide the same-named fields, so these statements act on the passed instances,
	/// not on the ones InitializeComponent built.
	/// </summary>
	public QuarantineView(
				KryptonWrapLabel lblTitleQuery,
				KryptonWrapLabel lblQueryFalsePositive,
				KryptonWrapLabel lblQueryFalsePositive2,
				KryptonWrapLabel lblSeeSetting,
				KryptonWrapLabel lblQueryQuarantineRAV,
				KryptonWrapLabel lblAnotherChoice,
				KryptonWrapLabel lblDaysToKeepItems,
				PictureBox pbTTBWM,
				KryptonBorderEdge uiBEBottom,
				KryptonBorderEdge uiBETopDivider) : this()
	{
		this.Controls.Add(lblTitleQuery);
		this.Controls.Add(lblQueryFalsePositive);
		this.Controls.Add(lblQueryFalsePositive2);
		this.Controls.Add(lblSeeSetting);
		this.Controls.Add(lblQueryQuarantineRAV);
		this.Controls.Add(lblAnotherChoice);
		this.Controls.Add(lblDaysToKeepItems);
		this.Controls.Add(pbTTBWM);
		this.Controls.Add(uiBEBottom);
		this.Controls.Add(uiBETopDivider);

		lblQueryFalsePositive.Visible = false;
	}

	private void SetLinkLabelStyle()
	{
		lblTitleQuery.StateCommon.TextColor = ThemeColors.AccentTeal;
		lblQueryFalsePositive.StateCommon.TextColor
			= lblQueryFalsePositive2.StateCommon.TextColor
			= lblQueryQuarantineRAV.StateCommon.TextColor
			= lblAnotherChoice.StateCommon.TextColor
			= lblSeeSetting.StateCommon.TextColor
			= lblDaysToKeepItems.StateCommon.TextColor = ThemeColors.PanelPalette.PanelBorder;
	}

	private BaseForm GetParentForm()
	{
		return this.ucBaseForm;
	}

	public void SetParentForm(BaseForm ucBaseForm)
	{
		this.ucBaseForm = ucBaseForm;
	}

	private void btMinimize_Click(object sender, EventArgs e)
	{
		this.GetParentForm().OnExitRequested();
	}

	private void btClose_Click(object sender, EventArgs e)
	{
		this.GetParentForm().ForceExit();
	}

	/// <summary>
	/// Shows the settings dialog modally between showing and hiding the overlay, then applies the
	/// new retention value at once, so rows already listed may be deleted.
	/// </summary>
	private void btSetting_Click(object sender, EventArgs e)
	{
		this.GetParentForm().ShowWaitOverlay();
		QuarantineSettingsForm formSetting = new QuarantineSettingsForm();
		formSetting.ShowDialog();
		this.GetParentForm().HideWaitOverlay();
		UpdateDaysToKeepItems();
	}

	/// <summary>
	/// A value of zero means no age limit: only the label changes and nothing is deleted. Otherwise
	/// every listed row with Age strictly greater than the limit is deleted through the proxy and
	/// removed from the list. For example, with a limit of 30, Age 31 is removed and Age 30 stays.
	/// </summary>
	private void UpdateDaysToKeepItems()
	{
		if (Global.Settings.DaysToKeepQuarantinedItems == 0)
		{
			lblDaysToKeepItems.Text = StringResources.LocalizedText258();
		}
		else
		{
			lblDaysToKeepItems.Text = string.Format(
				StringResources.LocalizedText123(),
				Global.Settings.DaysToKeepQuarantinedItems);
			if (glObject.Items.Count != 0)
			{
				List<string> files_to_delete = new List<string>();
				List<GLItem> items_to_remove = new List<GLItem>();

				foreach (GLItem obj in glObject.Items)
				{
					var item = obj.Tag as QuarantineItem;
					if (item.Age > Global.Settings.DaysToKeepQuarantinedItems)
					{
						files_to_delete.Add(item.QuarantinePath);
						items_to_remove.Add(obj);
					}
				}
				Global.Proxy.DeleteFromQuarantine(files_to_delete);
				glObject.Items.Remove(items_to_remove);
			}
		}
	}

	private void lbAdvSetting_Click(object sender, EventArgs e)
	{
		GetParentForm().ShowView(NavigationTarget.Manage);
	}

	private void btnRestore_Click(object sender, EventArgs e)
	{
		// AllowMultiselect is off, so the check passes only when exactly one row is selected;
		// Restore depends on this because it reads SelectedItems[0].
		if (glObject.SelectedItems.Count == 1)
		{
			Restore();
		}
	}

	private void Restore()
	{
		GetParentForm().ShowWaitOverlay();

		QuarantineAlertForm button = new QuarantineAlertForm(glObject.SelectedItems[0].Tag as QuarantineItem);
		button.ShowDialog();
		GetParentForm().HideWaitOverlay();
	}

	private void Quarantine_MouseDown(object sender, MouseEventArgs e)
	{
		GetParentForm().DragWindow(e);
	}

	/// <summary>
	/// With isForce the load is silent: there is no wait dialog and aged items are left out of the
	/// list but not deleted. A forced load returns early when the quarantine view is not the
	/// current one, and the finally block still runs in that case.
	/// </summary>
	public void LoadItems(bool isForce)
	{
		try
		{
			if (isForce && GetParentForm().GetCurrentView() != NavigationTarget.ManageQuarantine)
			{
				return;
			}

			this.Cursor = Cursors.WaitCursor;
			glObject.Items.Clear();
			glObject.Refresh();
			if (!isForce)
			{
				GetParentForm().ShowWaitOverlay();
				if (waitingForm != null && !waitingForm.IsDisposed)
				{
					waitingForm.Dispose();
				}
				waitingForm = new WaitDialog(StringResources.LocalizedText126(), GetParentForm());
				waitingForm.StartMarquee();
				waitingForm.TopMost = true;
				waitingForm.Show();
			}

			// Constructed before StartDeterminate so that the item count can set the progress
			// range; Populate increments the progress only for rows it adds, not for aged items it
			// skips.
			var quarantine = new AvSrvEngine.Quarantine(Global.Settings.QuarantineDirectory);
			if (!isForce)
			{
				waitingForm.StartDeterminate(quarantine.Items.Count);
			}
			lstQuarantineItemsToDelete = new List<string>();
			glObject.BeginUpdate();
			var action = new Action<AvSrvEngine.Quarantine>(Populate);
			// Populate runs on a thread-pool thread through the delegate's BeginInvoke. Meanwhile
			// the UI thread pumps messages every 20 ms; without that, Populate's Invoke calls
			// could not run and both threads would wait on each other.
			IAsyncResult aysncRet = action.BeginInvoke(quarantine, null, null);
			while (!aysncRet.IsCompleted)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
			// Sorts by the date-added column once all rows are in.
			glObject.SortColumn(3);
			GetParentForm().HideWaitOverlay();
			glObject.EndUpdate();
		}
		finally
		{
			this.Cursor = Cursors.Default;
			// Closes whichever wait dialog is current, including one left from an earlier
			// operation.
			if (waitingForm != null)
			{
				waitingForm.Close();
				GetParentForm().HideWaitOverlay();
			}
			if (!isForce)
			{
				// Deletion of aged items happens only after the load has finished, using the paths
				// Populate collected.
				Global.Proxy.DeleteFromQuarantine(lstQuarantineItemsToDelete);
			}
			UpdateButtons(false);
			btnQuarantineSelectSafe.Enabled = btnQuarantineDelete.Enabled = false;
		}
	}

	/// <summary>
	/// Runs off the UI thread and touches controls only through Invoke; adding to
	/// lstQuarantineItemsToDelete is the only write it makes here outside Invoke.
	/// </summary>
	private void Populate(AvSrvEngine.Quarantine quarantine)
	{
		foreach (var one in quarantine.Items)
		{
			var qi = one as QuarantineItem;
			// Auto delete quarantined items has aged more n days
			if (Global.Settings.DaysToKeepQuarantinedItems > 0 && qi.Age > Global.Settings.DaysToKeepQuarantinedItems)
			{
				// With a limit of 7, an item of Age 8 is queued here and gets no row, while Age 7
				// is shown.
				lstQuarantineItemsToDelete.Add(qi.QuarantinePath);
			}
			else
			{
				var lvItem = new GLItem();
				lvItem.SubItems.Add(new GLSubItem() { Text = qi.OriginalPath, Checked = false });
				lvItem.SubItems.Add(new GLSubItem() { Text = qi.RiskType.ToUpper() });
				lvItem.SubItems.Add(new GLSubItem()
				{
					Text = ThreatClassifier.GetSeverityText(qi.RiskType),
					ForeColor = ThreatClassifier.GetSeverityColor(qi.RiskType),
					IsSubItemExcludedFromSelectedColorChange = true,
					Key = qi.RiskType
				});
				// DateAdded is stored as a DateTime binary value; the text shows the short date
				// and the Key keeps the raw value for sorting.
				lvItem.SubItems.Add(new GLSubItem() { Text = DateTime.FromBinary(qi.DateAdded).ToShortDateString(), Key = qi.DateAdded });
				lvItem.SubItems.Add(new GLSubItem() { Text = qi.Age.ToString(), Key = qi.Age });

				lvItem.Tag = qi;
				// Each row is added on the UI thread one at a time, which is why LoadItems keeps
				// pumping messages while it waits.
				this.Invoke(new Action(delegate()
				{
					glObject.Items.Add(lvItem);
					if (waitingForm != null && !waitingForm.IsDisposed)
					{
						waitingForm.IncrementProgress();
					}
				}));
			}
		}
	}

	/// <summary>
	/// Handles the proxy's QuarantineUpdated event on the UI thread. After a restore it treats the
	/// rows that are still checked as the restored ones and removes them, then hides the wait UI
	/// shown by lbRestore_Click.
	/// </summary>
	private void UpdateQuarantined(bool isResCompleted)
	{
		this.Invoke(new Action(
				() =>
				{
					// Events raised while another view is shown, or when no restore is pending,
					// change nothing.
					if (GetParentForm().GetCurrentView() == NavigationTarget.ManageQuarantine && this.IsRestoreCompleted)
					{
						var tobeRemoved = new List<GLItem>();
						glObject.BeginUpdate();
						foreach (GLItem one in glObject.Items)
						{
							if (GlacialListExtensions.IsChecked(one))
							{
								tobeRemoved.Add(one);
							}
						}
						glObject.Items.Remove(tobeRemoved);
						glObject.EndUpdate();
						// Close waiting form
						if (waitingForm != null)
						{
							waitingForm.Close();
						}

						GetParentForm().HideWaitOverlay();

						this.IsRestoreCompleted = false;
						UpdateButtons(false);
					}
				}));
	}

	/// <summary>
	/// Restores every checked row after confirmation. If remember is ticked, each original path is
	/// also added as an always-allowed file or folder entry, skipping entries the list already
	/// contains by ExcludedItem equality.
	/// </summary>
	private void lbRestore_Click(object sender, EventArgs e)
	{
		if (GlacialListExtensions.CountChecked(glObject) == 0)
		{
			return;
		}
		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.GetParentForm().ShowWaitOverlay();
			var popup = new ConfirmationDialog(GlacialListExtensions.CountChecked(glObject));
			popup.ShowDialog();
			if (popup.DialogResult != DialogResult.Yes)
			{
				this.GetParentForm().HideWaitOverlay();
				return; // cancel
			}

			var allowed = AlwaysAllowed.Load(null);
			var files_to_restore = new List<string>();
			foreach (var obj in GlacialListExtensions.GetCheckedItems(glObject))
			{
				var item = obj.Tag as QuarantineItem;
				if (item != null)
				{
					files_to_restore.Add(item.QuarantinePath);
					if (popup.IsRememberChecked())
					{
						AvSrvEngine.ExcludedItem excl = new AvSrvEngine.ExcludedItem(item.OriginalPath, AlwaysAllowedType.FileOrFolder);
						if (!allowed.Items.Contains(excl))
						{
							allowed.Items.Add(excl);
						}
					}
				}
			}
			// The always-allowed list is sent on every confirmed restore, even when nothing was
			// added to it.
			Global.Proxy.RestoreFromQuarantine(files_to_restore);
			Global.Proxy.UpdateAlwaysAllowed(allowed.Items);
			// The overlay stays up after this method returns; UpdateQuarantined hides it when the
			// proxy reports the update.
			this.IsRestoreCompleted = true;
			this.Cursor = Cursors.WaitCursor;

			if (waitingForm != null && !waitingForm.IsDisposed)
			{
				waitingForm.Dispose();
			}

			waitingForm = new WaitDialog(StringResources.LocalizedText420(), GetParentForm());
			// The progress range is the checked count, and the restore-progress events advance it.
			waitingForm.StartDeterminate(GlacialListExtensions.CountChecked(glObject));
			waitingForm.TopMost = true;
			waitingForm.Show();
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Deletes the checked rows without any confirmation: the proxy receives the quarantine paths,
	/// and those rows are then removed from the list.
	/// </summary>
	private void lbDelete_Click(object sender, EventArgs e)
	{
		if (GlacialListExtensions.CountChecked(glObject) == 0)
		{
			return;
		}
		try
		{
			this.Cursor = Cursors.WaitCursor;

			List<string> files_to_delete = new List<string>();
			foreach (var obj in GlacialListExtensions.GetCheckedItems(glObject))
			{
				var item = obj.Tag as QuarantineItem;
				if (item != null)
				{
					files_to_delete.Add(item.QuarantinePath);
				}
			}
			Global.Proxy.DeleteFromQuarantine(files_to_delete);
			glObject.BeginUpdate();
			glObject.Items.Remove(GlacialListExtensions.GetCheckedItems(glObject));
			glObject.EndUpdate();
			UpdateButtons(false);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	private void helpLink_Click(object sender, EventArgs e)
	{
		GetParentForm().ShowTrayMenu();
	}

	/// <summary>
	/// The current button text decides the direction: if it reads as select all, every row is
	/// checked and the text flips, otherwise every row is unchecked.
	/// </summary>
	private void btnQuarantineSelectAll_Click(object sender, EventArgs e)
	{
		if (btnQuarantineSelectAll.Text == StringResources.LocalizedText310())
		{
			btnQuarantineSelectAll.Text = StringResources.LocalizedText041();
			foreach (GLItem item in glObject.Items)
			{
				GlacialListExtensions.SetChecked(item, true);
			}
		}
		else
		{
			btnQuarantineSelectAll.Text = StringResources.LocalizedText310();
			foreach (GLItem item in glObject.Items)
			{
				GlacialListExtensions.SetChecked(item, false);
			}
		}
		UpdateButtons(false);
	}

	/// <summary>
	/// Passing false means the state is taken from the list itself, so restore is enabled whenever
	/// any row is selected. Select-all reads as its other label only when every row is checked, for
	/// example 3 of 3; with 2 of 3 checked it reads as select all. Errors are logged and swallowed.
	/// </summary>
	private void UpdateButtons(bool isItemSelected)
	{
		try
		{
			this.btnQuarantineSelectAll.Enabled = this.glObject.Items.Count > 0;
			this.btnQuarantineSelectAll.Text = glObject.Items.Count > 0 && glObject.Items.Count == GlacialListExtensions.CountChecked(glObject) ?
				StringResources.LocalizedText041() : StringResources.LocalizedText310();

			if (!isItemSelected)
			{
				isItemSelected = glObject.SelectedItems.Count > 0;
			}

			btnRestore.Enabled = isItemSelected;
			// Both buttons that act on checked rows, restore-checked and delete, are enabled
			// together whenever at least one row is checked.
			this.btnQuarantineSelectSafe.Enabled = this.btnQuarantineDelete.Enabled = GlacialListExtensions.CountChecked(glObject) > 0;
			this.glObject.Focus();

		}
		catch (Exception ex)
		{
			Helper.Logger.AppendLine(ex.ToString(), "UpdateButtons", true);
		}
	}

	/// <summary>
	/// The base dispose also disposes child controls, including glObject.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region green-glacial UI update

	/// <summary>
	/// Creates and configures the list in code; its size and location are design pixels scaled by
	/// dpiScale. Clicks and selection changes refresh the buttons, and a double-click restores the
	/// single selected row just as the restore button does.
	/// </summary>
	void InitializeGlacialList()
	{
		glObject = new GlacialList();
		glObject.AllowColumnResize = true;
		glObject.AllowMultiselect = false;
		glObject.AlternateBackground = System.Drawing.Color.FromArgb(224, 224, 224);
		glObject.AlternatingColors = false;
		glObject.AutoHeight = false;
		glObject.BackColor = System.Drawing.Color.White;
		glObject.BackgroundStretchToFit = true;
		glObject.BorderColor = System.Drawing.Color.Black;
		glObject.BorderStyle = System.Windows.Forms.FlatStyle.Standard;
		glObject.BorderWidth = 0;
		glObject.CheckBoxChecked = ImageResources.BitmapResource35();
		glObject.CheckBoxUnchecked = ImageResources.BitmapResource36();
		glObject.CheckBoxUncheckedDisabled = ImageResources.BitmapResource36();
		glObject.ControlStyle = GLControlStyles.XP;
		glObject.ForeColor = System.Drawing.Color.Black;
		glObject.FullRowSelect = true;
		glObject.GridColor = System.Drawing.Color.FromArgb(240, 240, 240);
		glObject.GridLines = GLGridLines.gridVertical;
		glObject.GridLinesInHeader = false;
		glObject.GridLineStyle = GLGridLineStyles.gridSolid;
		glObject.GridLineWidth = 1F;
		glObject.GridTypes = GLGridTypes.gridNormal;
		glObject.HeaderFont = new System.Drawing.Font(StringTable.GetString(679449310), 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		glObject.Font = new System.Drawing.Font(StringTable.GetString(679449310), 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		glObject.HeaderHeight = (int)(BaseForm.dpiScale * 22);
		glObject.HeaderVisible = true;
		glObject.HeaderWordWrap = false;
		glObject.HotColumnTracking = false;
		glObject.HotItemTracking = true;
		glObject.HotTrackingColor = System.Drawing.Color.SlateGray;
		glObject.HoverEvents = false;
		glObject.HoverTime = 1;
		glObject.ImageColumnAccending = ImageResources.BitmapResource142();
		glObject.ImageColumnDescending = ImageResources.BitmapResource141();
		glObject.ItemHeight = (int)(BaseForm.dpiScale * 24);
		glObject.ItemWordWrap = false;
		glObject.Location = new System.Drawing.Point((int)(BaseForm.dpiScale * 35), (int)(BaseForm.dpiScale * 320));
		glObject.Name = StringTable.GetString(679449147);
		glObject.RadioButton = false;
		glObject.RadioChecked = null;
		glObject.RadioUnchecked = null;
		glObject.RadioUncheckedDisabled = null;
		glObject.Selectable = true;
		glObject.SelectedTextColor = System.Drawing.Color.Black;
		glObject.SelectionColor = System.Drawing.Color.Lavender;
		glObject.ShowBorder = false;
		glObject.ShowFocusRect = false;
		glObject.Size = new System.Drawing.Size((int)(BaseForm.dpiScale * 780), (int)(BaseForm.dpiScale * 140));
		glObject.SortType = SortTypes.InsertionSort;
		glObject.SuperFlatClickedColor = System.Drawing.Color.LightBlue;
		glObject.SuperFlatHeaderColor = System.Drawing.Color.White;
		glObject.TabIndex = 325;
		glObject.Text = StringTable.GetString(679449147);
		glObject.Padding = new System.Windows.Forms.Padding((int)(BaseForm.dpiScale * 5), 0, 0, 0);
		glObject.ItemClicked += (sender, e) =>
		{
			UpdateButtons(false);
		};
		glObject.DoubleClick += (sender, e) =>
		{
			if (glObject.SelectedItems.Count == 1)
			{
				Restore();
			}
		};
		glObject.SelectedIndexChanged += (sender, e) =>
		{
			// A first value of -1 is treated as no selection, and UpdateButtons then falls back to
			// the list's own selection.
			UpdateButtons(e.GetFirstValue() != -1);
		};
		this.SuspendLayout();
		this.Controls.Add(glObject);
		this.ResumeLayout();
	}

	/// <summary>
	/// Builds the labels, buttons and logo panel at fixed design positions. The delete button runs
	/// lbDelete_Click, the select-safe button restores the checked rows, the select-none button
	/// navigates to Manage, the restore button restores the selected row, and lblSeeSetting opens
	/// the settings dialog.
	/// </summary>
	void InitializeComponent()
	{
		lblTitleQuery = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		lblQueryFalsePositive = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		lblQueryFalsePositive2 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		lblQueryQuarantineRAV = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		lblAnotherChoice = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		lblSeeSetting = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		lblDaysToKeepItems = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		pbTTBWM = new System.Windows.Forms.PictureBox();
		helpLink = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		btnQuarantineDelete = new ScanButton();
		btnQuarantineSelectSafe = new ScanButton();
		btnQuarantineSelectNone = new ScanButton();
		btnQuarantineSelectAll = new ScanButton();
		btnRestore = new ScanButton();
		btnClose = new ActionButtonControl();
		btnMinimize = new ActionButtonControl();
		pnLogo = new GridLayoutPanel();
		pnLogoIcon = new FlowPanel();
		statusIcon = new System.Windows.Forms.PictureBox();
		statusLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		footerLabel = new System.Windows.Forms.Label();
		((System.ComponentModel.ISupportInitialize)(pbTTBWM)).BeginInit();
		pnLogo.SuspendLayout();
		pnLogoIcon.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(statusIcon)).BeginInit();
		this.SuspendLayout();
		// 
		// lblTitleQuery
		// 
		this.lblTitleQuery.AutoEllipsis = true;
		this.lblTitleQuery.AutoSize = false;
		this.lblTitleQuery.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lblTitleQuery.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(84)))), ((int)(((byte)(84)))));
		this.lblTitleQuery.Location = new System.Drawing.Point(125, 80);
		this.lblTitleQuery.Name = "lblTitleQuery";
		this.lblTitleQuery.Size = new System.Drawing.Size(600, 24);
		this.lblTitleQuery.StateCommon.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lblTitleQuery.StateCommon.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(84)))), ((int)(((byte)(84)))));
		this.lblTitleQuery.Text = "__";
		this.lblTitleQuery.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// lblQueryFalsePositive
		// 
		this.lblQueryFalsePositive.AutoEllipsis = true;
		this.lblQueryFalsePositive.AutoSize = false;
		this.lblQueryFalsePositive.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lblQueryFalsePositive.ForeColor = System.Drawing.Color.White;
		this.lblQueryFalsePositive.Location = new System.Drawing.Point(0, 114);
		this.lblQueryFalsePositive.Name = "lblQueryFalsePositive";
		this.lblQueryFalsePositive.Size = new System.Drawing.Size(850, 36);
		this.lblQueryFalsePositive.StateCommon.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lblQueryFalsePositive.StateCommon.TextColor = System.Drawing.Color.White;
		this.lblQueryFalsePositive.Text = "_";
		this.lblQueryFalsePositive.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		// 
		// lblQueryFalsePositive2
		// 
		this.lblQueryFalsePositive2.AutoEllipsis = true;
		this.lblQueryFalsePositive2.AutoSize = false;
		this.lblQueryFalsePositive2.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lblQueryFalsePositive2.ForeColor = System.Drawing.Color.White;
		this.lblQueryFalsePositive2.Location = new System.Drawing.Point(225, 204);
		this.lblQueryFalsePositive2.Name = "lblQueryFalsePositive2";
		this.lblQueryFalsePositive2.Size = new System.Drawing.Size(400, 23);
		this.lblQueryFalsePositive2.StateCommon.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lblQueryFalsePositive2.StateCommon.TextColor = System.Drawing.Color.White;
		this.lblQueryFalsePositive2.Text = "__";
		this.lblQueryFalsePositive2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// lblQueryQuarantineRAV
		// 
		this.lblQueryQuarantineRAV.AutoEllipsis = true;
		this.lblQueryQuarantineRAV.AutoSize = false;
		this.lblQueryQuarantineRAV.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lblQueryQuarantineRAV.ForeColor = System.Drawing.Color.White;
		this.lblQueryQuarantineRAV.Location = new System.Drawing.Point(84, 235);
		this.lblQueryQuarantineRAV.Name = "lblQueryQuarantineRAV";
		this.lblQueryQuarantineRAV.Size = new System.Drawing.Size(683, 60);
		this.lblQueryQuarantineRAV.StateCommon.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lblQueryQuarantineRAV.StateCommon.TextColor = System.Drawing.Color.White;
		this.lblQueryQuarantineRAV.Text = "__";
		this.lblQueryQuarantineRAV.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		// 
		// lblAnotherChoice
		// 
		this.lblAnotherChoice.AutoEllipsis = true;
		this.lblAnotherChoice.AutoSize = false;
		this.lblAnotherChoice.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lblAnotherChoice.ForeColor = System.Drawing.Color.White;
		this.lblAnotherChoice.Location = new System.Drawing.Point(35, 298);
		this.lblAnotherChoice.Name = "lblAnotherChoice";
		this.lblAnotherChoice.Size = new System.Drawing.Size(220, 20);
		this.lblAnotherChoice.StateCommon.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lblAnotherChoice.StateCommon.TextColor = System.Drawing.Color.White;
		this.lblAnotherChoice.Text = "__";
		this.lblAnotherChoice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// lblSeeSetting
		// 
		this.lblSeeSetting.AutoEllipsis = true;
		this.lblSeeSetting.AutoSize = false;
		this.lblSeeSetting.Cursor = System.Windows.Forms.Cursors.Hand;
		this.lblSeeSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lblSeeSetting.ForeColor = System.Drawing.Color.White;
		this.lblSeeSetting.Location = new System.Drawing.Point(655, 298);
		this.lblSeeSetting.Name = "lblSeeSetting";
		this.lblSeeSetting.Size = new System.Drawing.Size(160, 18);
		this.lblSeeSetting.StateCommon.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lblSeeSetting.StateCommon.TextColor = System.Drawing.Color.White;
		this.lblSeeSetting.Text = "__";
		this.lblSeeSetting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.lblSeeSetting.Click += new System.EventHandler(this.btSetting_Click);
		// 
		// lblDaysToKeepItems
		// 
		this.lblDaysToKeepItems.AutoEllipsis = true;
		this.lblDaysToKeepItems.AutoSize = false;
		this.lblDaysToKeepItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lblDaysToKeepItems.ForeColor = System.Drawing.Color.White;
		this.lblDaysToKeepItems.Location = new System.Drawing.Point(255, 298);
		this.lblDaysToKeepItems.Name = "lblDaysToKeepItems";
		this.lblDaysToKeepItems.Size = new System.Drawing.Size(400, 18);
		this.lblDaysToKeepItems.StateCommon.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lblDaysToKeepItems.StateCommon.TextColor = System.Drawing.Color.White;
		this.lblDaysToKeepItems.Text = "__";
		this.lblDaysToKeepItems.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// pbTTBWM
		// 
		this.pbTTBWM.BackColor = System.Drawing.Color.Transparent;
		this.pbTTBWM.Image = ImageResources.BitmapResource74();
		this.pbTTBWM.Location = new System.Drawing.Point(405, 160);
		this.pbTTBWM.Name = "pbTTBWM";
		this.pbTTBWM.Size = new System.Drawing.Size(40, 40);
		this.pbTTBWM.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.pbTTBWM.TabIndex = 316;
		this.pbTTBWM.TabStop = false;
		// 
		// helpLink
		// 
		this.helpLink.AutoSize = false;
		this.helpLink.Cursor = System.Windows.Forms.Cursors.Hand;
		this.helpLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.helpLink.ForeColor = System.Drawing.Color.White;
		this.helpLink.Location = new System.Drawing.Point(640, 515);
		this.helpLink.Name = "lblAutoDelete";
		this.helpLink.Size = new System.Drawing.Size(60, 30);
		this.helpLink.StateCommon.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.helpLink.StateCommon.TextColor = System.Drawing.Color.White;
		this.helpLink.Text = "OK";
		this.helpLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.helpLink.Click += new System.EventHandler(this.helpLink_Click);
		// 
		// btnQuarantineDelete
		// 
		this.btnQuarantineDelete.SetTextColor(System.Drawing.Color.White);
		this.btnQuarantineDelete.SetDisabledTextColor(System.Drawing.Color.Gainsboro);
		this.btnQuarantineDelete.Enabled = false;
		this.btnQuarantineDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
		this.btnQuarantineDelete.SetDisabledImage(ImageResources.BitmapResource117());
		this.btnQuarantineDelete.SetNormalImage(ImageResources.BitmapResource18());
		this.btnQuarantineDelete.SetPressedImage(ImageResources.BitmapResource19());
		this.btnQuarantineDelete.SetTrackingImage(ImageResources.BitmapResource20());
		this.btnQuarantineDelete.Location = new System.Drawing.Point(515, 470);
		this.btnQuarantineDelete.Margin = new System.Windows.Forms.Padding(0);
		this.btnQuarantineDelete.Name = "btnQuarantineDelete";
		this.btnQuarantineDelete.Size = new System.Drawing.Size(170, 25);
		this.btnQuarantineDelete.TabIndex = 228;
		this.btnQuarantineDelete.AddBtnClickHandler(new System.EventHandler(this.lbDelete_Click));
		// 
		// btnQuarantineSelectSafe
		// 
		this.btnQuarantineSelectSafe.SetTextColor(System.Drawing.Color.White);
		this.btnQuarantineSelectSafe.SetDisabledTextColor(System.Drawing.Color.Gainsboro);
		this.btnQuarantineSelectSafe.Enabled = false;
		this.btnQuarantineSelectSafe.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
		this.btnQuarantineSelectSafe.SetDisabledImage(ImageResources.BitmapResource117());
		this.btnQuarantineSelectSafe.SetNormalImage(ImageResources.BitmapResource18());
		this.btnQuarantineSelectSafe.SetPressedImage(ImageResources.BitmapResource19());
		this.btnQuarantineSelectSafe.SetTrackingImage(ImageResources.BitmapResource20());
		this.btnQuarantineSelectSafe.Location = new System.Drawing.Point(315, 470);
		this.btnQuarantineSelectSafe.Margin = new System.Windows.Forms.Padding(0);
		this.btnQuarantineSelectSafe.Name = "btnQuarantineSelectSafe";
		this.btnQuarantineSelectSafe.Size = new System.Drawing.Size(170, 25);
		this.btnQuarantineSelectSafe.TabIndex = 227;
		this.btnQuarantineSelectSafe.AddBtnClickHandler(new System.EventHandler(this.lbRestore_Click));
		// 
		// btnQuarantineSelectNone
		// 
		this.btnQuarantineSelectNone.SetTextColor(System.Drawing.Color.White);
		this.btnQuarantineSelectNone.SetDisabledTextColor(System.Drawing.Color.Gainsboro);
		this.btnQuarantineSelectNone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
		this.btnQuarantineSelectNone.SetDisabledImage(ImageResources.BitmapResource117());
		this.btnQuarantineSelectNone.SetNormalImage(ImageResources.BitmapResource18());
		this.btnQuarantineSelectNone.SetPressedImage(ImageResources.BitmapResource19());
		this.btnQuarantineSelectNone.SetTrackingImage(ImageResources.BitmapResource20());
		this.btnQuarantineSelectNone.Location = new System.Drawing.Point(715, 470);
		this.btnQuarantineSelectNone.Margin = new System.Windows.Forms.Padding(0);
		this.btnQuarantineSelectNone.Name = "btnQuarantineSelectNone";
		this.btnQuarantineSelectNone.Size = new System.Drawing.Size(100, 25);
		this.btnQuarantineSelectNone.TabIndex = 226;
		this.btnQuarantineSelectNone.AddBtnClickHandler(new System.EventHandler(this.lbAdvSetting_Click));
		// 
		// btnQuarantineSelectAll
		// 
		this.btnQuarantineSelectAll.SetTextColor(System.Drawing.Color.White);
		this.btnQuarantineSelectAll.SetDisabledTextColor(System.Drawing.Color.Gainsboro);
		this.btnQuarantineSelectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
		this.btnQuarantineSelectAll.SetDisabledImage(ImageResources.BitmapResource117());
		this.btnQuarantineSelectAll.SetNormalImage(ImageResources.BitmapResource18());
		this.btnQuarantineSelectAll.SetPressedImage(ImageResources.BitmapResource19());
		this.btnQuarantineSelectAll.SetTrackingImage(ImageResources.BitmapResource20());
		this.btnQuarantineSelectAll.Location = new System.Drawing.Point(35, 470);
		this.btnQuarantineSelectAll.Margin = new System.Windows.Forms.Padding(0);
		this.btnQuarantineSelectAll.Name = "btnQuarantineSelectAll";
		this.btnQuarantineSelectAll.Size = new System.Drawing.Size(100, 25);
		this.btnQuarantineSelectAll.TabIndex = 225;
		this.btnQuarantineSelectAll.AddBtnClickHandler(new System.EventHandler(this.btnQuarantineSelectAll_Click));
		// 
		// btnRestore
		// 
		this.btnRestore.SetTextColor(System.Drawing.Color.White);
		this.btnRestore.SetDisabledTextColor(System.Drawing.Color.Gainsboro);
		this.btnRestore.Enabled = false;
		this.btnRestore.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
		this.btnRestore.SetDisabledImage(ImageResources.BitmapResource117());
		this.btnRestore.SetNormalImage(ImageResources.BitmapResource18());
		this.btnRestore.SetPressedImage(ImageResources.BitmapResource19());
		this.btnRestore.SetTrackingImage(ImageResources.BitmapResource20());
		this.btnRestore.Location = new System.Drawing.Point(175, 470);
		this.btnRestore.Margin = new System.Windows.Forms.Padding(0);
		this.btnRestore.Name = "btnRestore";
		this.btnRestore.Size = new System.Drawing.Size(100, 25);
		this.btnRestore.TabIndex = 224;
		this.btnRestore.AddBtnClickHandler(new System.EventHandler(this.btnRestore_Click));
		// 
		// btnClose
		// 
		this.btnClose.BackColor = System.Drawing.Color.Transparent;
		this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
		this.btnClose.Location = new System.Drawing.Point(775, 0);
		this.btnClose.Name = "btnClose";
		this.btnClose.Size = new System.Drawing.Size(30, 20);
		this.btnClose.TabIndex = 9;
		this.btnClose.AddBtnClickHandler(new System.EventHandler(this.btClose_Click));
		// 
		// btnMinimize
		// 
		this.btnMinimize.BackColor = System.Drawing.Color.Transparent;
		this.btnMinimize.Cursor = System.Windows.Forms.Cursors.Hand;
		this.btnMinimize.Location = new System.Drawing.Point(805, 0);
		this.btnMinimize.Name = "btnMinimize";
		this.btnMinimize.Size = new System.Drawing.Size(45, 20);
		this.btnMinimize.TabIndex = 8;
		this.btnMinimize.AddBtnClickHandler(new System.EventHandler(this.btMinimize_Click));
		// 
		// pnLogo
		// 
		this.pnLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
					| System.Windows.Forms.AnchorStyles.Right)));
		this.pnLogo.AutoSize = true;
		this.pnLogo.BackColor = System.Drawing.Color.Transparent;
		this.pnLogo.ColumnCount = 1;
		this.pnLogo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.pnLogo.Controls.Add(this.pnLogoIcon, 0, 0);
		this.pnLogo.Controls.Add(this.footerLabel, 0, 1);
		this.pnLogo.Location = new System.Drawing.Point(435, 10);
		this.pnLogo.Margin = new System.Windows.Forms.Padding(0);
		this.pnLogo.Name = "pnLogo";
		this.pnLogo.RowCount = 2;
		this.pnLogo.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.pnLogo.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.pnLogo.Size = new System.Drawing.Size(340, 40);
		this.pnLogo.TabIndex = 436;
		//
		// pnLogoIcon
		//
		this.pnLogoIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
		this.pnLogoIcon.AutoSize = true;
		this.pnLogoIcon.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.pnLogoIcon.BackColor = System.Drawing.Color.Transparent;
		this.pnLogoIcon.Controls.Add(this.statusIcon);
		this.pnLogoIcon.Controls.Add(this.statusLabel);
		this.pnLogoIcon.Location = new System.Drawing.Point(0, 0);
		this.pnLogoIcon.Margin = new System.Windows.Forms.Padding(0);
		this.pnLogoIcon.Name = "pnLogoIcon";
		this.pnLogoIcon.Size = new System.Drawing.Size(340, 20);
		this.pnLogoIcon.TabIndex = 412;
		//
		// statusIcon
		//
		this.statusIcon.Image = ImageResources.BitmapResource79();
		this.statusIcon.Location = new System.Drawing.Point(0, 0);
		this.statusIcon.Margin = new System.Windows.Forms.Padding(0);
		this.statusIcon.Name = StringTable.GetString(679449224);
		this.statusIcon.Size = new System.Drawing.Size(20, 20);
		this.statusIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
		this.statusIcon.TabIndex = 0;
		this.statusIcon.TabStop = false;
		//
		// statusLabel
		//
		this.statusLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.statusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.statusLabel.ForeColor = System.Drawing.Color.White;
		this.statusLabel.Location = new System.Drawing.Point(20, 0);
		this.statusLabel.Margin = new System.Windows.Forms.Padding(0);
		this.statusLabel.Name = "lblPluginName";
		this.statusLabel.Size = new System.Drawing.Size(0, 20);
		this.statusLabel.StateCommon.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.statusLabel.StateCommon.TextColor = System.Drawing.Color.White;
		this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// footerLabel
		//
		this.footerLabel.AutoSize = true;
		this.footerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.footerLabel.ForeColor = System.Drawing.Color.White;
		this.footerLabel.Location = new System.Drawing.Point(20, 20);
		this.footerLabel.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
		this.footerLabel.Name = StringTable.GetString(679449316);
		this.footerLabel.Size = new System.Drawing.Size(0, 18);
		this.footerLabel.TabIndex = 413;
		// 
		// Quarantine
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		this.BackgroundImage = ImageResources.BitmapResource78();
		this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		this.Controls.Add(this.pnLogo);
		this.Controls.Add(this.helpLink);
		this.Controls.Add(this.pbTTBWM);
		this.Controls.Add(this.btnQuarantineDelete);
		this.Controls.Add(this.btnQuarantineSelectSafe);
		this.Controls.Add(this.btnQuarantineSelectNone);
		this.Controls.Add(this.btnQuarantineSelectAll);
		this.Controls.Add(this.btnRestore);
		this.Controls.Add(this.lblSeeSetting);
		this.Controls.Add(this.lblDaysToKeepItems);
		this.Controls.Add(this.lblAnotherChoice);
		this.Controls.Add(this.lblQueryQuarantineRAV);
		this.Controls.Add(this.lblQueryFalsePositive2);
		this.Controls.Add(this.lblQueryFalsePositive);
		this.Controls.Add(this.lblTitleQuery);
		this.Controls.Add(this.btnClose);
		this.Controls.Add(this.btnMinimize);
		this.DoubleBuffered = true;
		this.Name = "Quarantine";
		this.Size = new System.Drawing.Size(850, 550);
		this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Quarantine_MouseDown);
		((System.ComponentModel.ISupportInitialize)(pbTTBWM)).EndInit();
		pnLogo.ResumeLayout(false);
		pnLogo.PerformLayout();
		pnLogoIcon.ResumeLayout(false);
		pnLogoIcon.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(statusIcon)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	private System.ComponentModel.IContainer components;

	private ActionButtonControl btnMinimize;
	private ActionButtonControl btnClose;
	private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel lblTitleQuery;
	private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel lblQueryFalsePositive;
	private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel lblQueryFalsePositive2;
	private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel lblQueryQuarantineRAV;
	private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel lblAnotherChoice;
	private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel lblSeeSetting;
	private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel lblDaysToKeepItems;
	/// <summary>
	/// Button click handlers are attached with AddBtnClickHandler in InitializeComponent, not
	/// through designer events.
	/// </summary>
	private ScanButton btnRestore;
	private ScanButton btnQuarantineSelectAll;
	private ScanButton btnQuarantineSelectNone;
	private ScanButton btnQuarantineSelectSafe;
	private ScanButton btnQuarantineDelete;
	private System.Windows.Forms.PictureBox pbTTBWM;
	/// <summary>
	/// These four are public, so code outside this class can reach them directly.
	/// </summary>
	public ComponentFactory.Krypton.Toolkit.KryptonWrapLabel helpLink;
	private GridLayoutPanel pnLogo;
	private FlowPanel pnLogoIcon;
	public System.Windows.Forms.PictureBox statusIcon;
	public ComponentFactory.Krypton.Toolkit.KryptonWrapLabel statusLabel;
	public System.Windows.Forms.Label footerLabel;

	#endregion
}
