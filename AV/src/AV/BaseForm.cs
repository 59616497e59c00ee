/*
 * Runs the application's main window, which stacks fourteen full-size panels and shows one at a
 * time by bringing it to the front. The constructor sets up scheduled tasks, settings and tray
 * hosting. It builds one set of template header and footer controls, gives each panel its own
 * clones, and wires header clicks to ShowView. ShowView updates currentView, raises ViewChanged so
 * the target panel reloads its data and the header tab is highlighted, then reorders the panels.
 * Commands from startup arguments and from the settings-file watcher pass through ProcessCommand.
 * Hide, minimize and restore go through SetMinimizedState, which writes flag files, and the
 * FormClosing handler decides whether a close hides to the tray, asks the user, or shuts the
 * service down.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Helper;
using Microsoft.Win32;
using Setup;
using Bo;
using AppShell;
namespace AV
{
	public sealed class BaseForm : Form
	{
		/// <summary>
		/// Used with ReleaseCapture by DragWindow to hand a mouse press on the borderless form to
		/// the system as a caption drag.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "SendMessage")]
		public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

		[DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
		public static extern bool ReleaseCapture();

		/// <summary>
		/// Raised by ShowView before it reorders panels; the constructor's only subscriber reloads
		/// the target panel's data and then recolors the header tabs.
		/// </summary>
		private event NavigationHandler ViewChanged;

		private TrayIcon trayIcon;

		/// <summary>
		/// Stays null when the process starts with no arguments; BaseForm_Shown and BaseForm_Load
		/// treat null as "no arguments".
		/// </summary>
		private string[] startupArgs;

		public KryptonWrapLabel OverviewLabel;

		public KryptonWrapLabel VersionLabel;

		public KryptonWrapLabel StatusLabel;

		public KryptonWrapLabel ProtectionLabel;

		public KryptonWrapLabel ExpiryLabel;

		public KryptonWrapLabel MainProductLabel;

		public KryptonWrapLabel BuyLinkLabel;

		public PictureBox LogoPictureBox;

		public KryptonBorderEdge TopBorderEdge;

		public KryptonBorderEdge BottomBorderEdge;

		/// <summary>
		/// At most one overlay exists at a time, because ShowWaitOverlay closes any previous one
		/// before creating another.
		/// </summary>
		private Form overlayForm;

		/// <summary>
		/// When true, FormClosing skips every prompt and calls Shutdown directly; ExitApplication,
		/// an accepted push update and session ending set it.
		/// </summary>
		private bool forceClose;

		/// <summary>
		/// Set only by RequestExit; a close without it is cancelled and the window is hidden to the
		/// tray instead.
		/// </summary>
		private bool exitRequested;

		/// <summary>
		/// Mirrors the last hide argument given to SetMinimizedState; while true, ShowWaitOverlay
		/// creates no overlay and ShowTrialWindow centers on the screen.
		/// </summary>
		private bool isHidden;

		/// <summary>
		/// Computed once in the constructor and only when ForceUpdate or PushUpdate is set, so it
		/// stays false otherwise; SetMinimizedState reads it to decide on update prompts.
		/// </summary>
		private readonly bool updateAvailable;

		/// <summary>
		/// Written by ShowView; for a Scan request it can end up as ScanFinished or ScanInProgress
		/// when one of those panels is shown instead.
		/// </summary>
		private NavigationTarget currentView;

		private SettingsFileWatcher settingsWatcher;

		private DriveArrivalWatcher deviceWatcher;

		private ConfirmDialog2 confirmDialog;

		private ActivationForm2 upgradeForm;

		private ActivationForm activationForm;

		private UpdateProgressForm updateProgressForm;

		public LoadingForm loadingForm;

		/// <summary>
		/// Vertical DPI divided by 96; every layout value in this class is a 96-DPI design number
		/// multiplied by it, e.g. at 144 DPI it is 1.5 and the 850x550 client becomes 1275x825.
		/// </summary>
		public static float dpiScale = 1f;

		/// <summary>
		/// Set by BaseForm_KeyDown; the next user-initiated close is cancelled and the flag is
		/// cleared.
		/// </summary>
		private bool altF4Pressed;

		/// <summary>
		/// False until the first SetMinimizedState call completes; while false, showing the window
		/// always runs the fade-in loop.
		/// </summary>
		private bool isInitialized;

		/// <summary>
		/// Replaced on every CheckProxyConnection or CheckTrialProxy call; Shutdown cancels
		/// whichever source is current.
		/// </summary>
		private CancellationTokenSource cancellationSource;

		private CancellationToken cancellationToken;

		/// <summary>
		/// Serialises CheckProxyConnection and CheckTrialProxy so they never replace each other's
		/// cancellation source mid-run.
		/// </summary>
		private readonly object syncLock = new object();

		private popSettings popSettingsForm;

		/// <summary>
		/// True only while the FormClosing prompt flow runs; reset in its finally block.
		/// </summary>
		public bool isShuttingDown;

		public TrialStatusForm emailForm;

		private IContainer components;

		public DashboardPanel OverviewPanel;

		public FolderScanPanel ScanPanel;

		public ScanInProgress ScanInProgressPanel;

		public ScanResultsView ScanFinishedPanel;

		public QuickActionsPanel ManagePanel;

		public QuarantineHistoryControl ManageHistoryPanel;

		public ExclusionsPanel ManageAlwaysAllowedPanel;

		public global::QuarantineView ManageQuarantinePanel;

		public ScheduledTasksPanel ManageScheduleScansPanel;

		public UpdatePanel ManageUpdatesPanel;

		public HomeScreen ToolsPanel;

		public ItemListPanel ToolsHistoryPanel;

		public ToolsStartUp ToolsPcExplorerPanel;

		public ShellIntegrationPanel ToolsSecurePanel;

		private ContextMenuStrip trayMenu;

		private ToolStripMenuItem supportMenuItem;

		private ToolStripSeparator supportSeparator;

		private ToolStripMenuItem registrationMenuItem;

		private ToolStripMenuItem aboutMenuItem;

		private ToolStripMenuItem uninstallMenuItem;

		private ToolStripSeparator aboutSeparator;

		private ToolStripSeparator registrationSeparator;

		private ImageCache backgroundImages = new ImageCache();

		/// <summary>
		/// Order matters here: culture, handle and DPI come first because ConstructLabels and every
		/// panel depend on them, and templates must exist before panels clone them.
		/// </summary>
		public BaseForm(string[] e)
		{
			// Panels overlap and are swapped by z-order, so full user painting with double
			// buffering reduces flicker during those swaps.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, value: true);
			// The culture is applied before any localized text is read by the component setup and
			// label construction below.
			StringResources.SetCulture(new CultureInfo(Helper.Helper.MyCultureInfo()));
			Logger.AppendLine(StringTable.aip(679453090), StringTable.aip(679453080));
			InitializeComponent();
			// Reading Handle creates the window handle here, so the later Invoke, BeginInvoke and
			// Graphics.FromHwnd calls have a valid handle; the composited extended style is then
			// OR-ed in.
			int exStyle = NativeWindowMethods.GetWindowLong(base.Handle, NativeWindowMethods.GwlExStyle);
			exStyle |= NativeWindowMethods.WsExComposited;
			NativeWindowMethods.SetWindowLong(base.Handle, NativeWindowMethods.GwlExStyle, exStyle);
			StartExitListener();
			ShowInTaskbar = true;
			// Dividing DpiY by 96 gives the scale factor; a zero result is replaced by 1 so sizes
			// never collapse to zero.
			dpiScale = Graphics.FromHwnd(base.Handle).DpiY / 96f;
			if (dpiScale == 0f)
			{
				dpiScale = 1f;
			}
			ClientSize = new Size((int)(850f * dpiScale), (int)(550f * dpiScale));
			Icon = ImageResources.IconResource59();
			// The task file is deleted before the scheduled tasks below are recreated.
			Helper.Helper.DeleteFile(Helper.Helper.MasterTaskFilePath);
			// The expiry notification flag is passed only when the product is unregistered and the
			// setting asks for it.
			bool expNotification = !Global.IsRegistered && Global.Settings.ExpNotification;
			ScheduledTasks.RunSkipUac();
			ScheduledTasks.CreatePopupTask(Global.SplashPopupTime, null, expNotification);
			ScheduledTasks.CreateAutoUpdateSchedule();
			ScheduledTasks.CreateDefaultScanTask(e);
			Text = LabelSetup.LabelName;
			// An unregistered product with an expired trial starts with the AP setting off in both
			// the settings object and the proxy, each guarded against null.
			bool trialExpired = Global.TrialExpired;
			if (!Global.IsRegistered && trialExpired)
			{
				if (Global.Settings != null)
				{
					Global.Settings.ApEnabled = false;
				}
				if (Global.Proxy != null)
				{
					Global.Proxy.SetApEnable(enable: false);
				}
			}
			// The notification can arrive off the UI thread, so panel work is marshalled with
			// Invoke when needed; any exception is swallowed so a late notification cannot bring
			// down the form.
			Global.OnTrialExpiredNotify += delegate
			{
				try
				{
					if (Global.Settings != null)
					{
						Global.Settings.ApEnabled = false;
					}
					if (InvokeRequired && IsHandleCreated && !IsDisposed)
					{
						Invoke(new Action(delegate
						{
							OverviewPanel?.SyncApState();
						}));
					}
					else
					{
						OverviewPanel?.SyncApState();
					}
				}
				catch (Exception)
				{
				}
			};
			// Reloads the data of the panel that is about to be shown, then highlights its header
			// tab. Targets with nothing to reload still get the highlight, and a value outside the
			// enum throws.
			ViewChanged += delegate(NavigationTarget target)
			{
				switch (target)
				{
				case NavigationTarget.Overview:
					OverviewPanel.RefreshStatus();
					break;
				case NavigationTarget.Scan:
					ScanPanel.RefreshFolderList();
					break;
				case NavigationTarget.ScanFinished:
					if (ScanFinishedPanel == null)
					{
						Logger.AppendLine(StringTable.aip(679452956), string.Empty);
					}
					ScanFinishedPanel.RefreshResults(false);
					if (ScanFinishedPanel == null)
					{
						Logger.AppendLine(StringTable.aip(679452956), string.Empty);
					}
					// CheckTrialStatus is queued with BeginInvoke, so it runs after the current
					// navigation has finished and the results panel is in front.
					BeginInvoke(new MethodInvoker(delegate
					{
						ScanFinishedPanel.CheckTrialStatus();
					}));
					break;
				case NavigationTarget.ManageHistory:
					ManageHistoryPanel.ReloadHistory();
					break;
				case NavigationTarget.ManageAlwaysAllowed:
					ManageAlwaysAllowedPanel.LoadItems();
					break;
				case NavigationTarget.ManageScheduleScans:
					ManageScheduleScansPanel.LoadTasks();
					break;
				case NavigationTarget.ManageUpdates:
					ManageUpdatesPanel.RefreshUpdateStatus();
					break;
				case NavigationTarget.ManageQuarantine:
					ManageQuarantinePanel.LoadItems(false);
					break;
				case NavigationTarget.ToolsHistory:
					ToolsHistoryPanel.StartProcessing();
					break;
				case NavigationTarget.ToolsSecure:
					ToolsSecurePanel.RefreshState();
					break;
				case NavigationTarget.ScanInProgress:
				case NavigationTarget.Manage:
				case NavigationTarget.Tools:
				case NavigationTarget.ToolsPCExplorer:
					break;
				default:
					throw new ArgumentOutOfRangeException(StringTable.aip(679453052));
				}
				HighlightNavigation(target);
			};
			// Builds the template labels, picture box and border edges that every panel
			// constructor below receives as clones; the templates themselves are only copied.
			ConstructLabels();
			// Each panel gets fresh clones because a Windows Forms control can have only one
			// parent.
			OverviewPanel = new DashboardPanel(CloneLabel(OverviewLabel), CloneLabel(VersionLabel), CloneLabel(StatusLabel), CloneLabel(ProtectionLabel), CloneLabel(ExpiryLabel), CloneProductLabel(MainProductLabel), CloneLinkLabel(BuyLinkLabel), ClonePictureBox(LogoPictureBox), CloneBorderEdge(TopBorderEdge), CloneBorderEdge(BottomBorderEdge));
			AttachNavigationHandlers(OverviewPanel);
			ScanPanel = new FolderScanPanel(CloneLabel(OverviewLabel), CloneLabel(VersionLabel), CloneLabel(StatusLabel), CloneLabel(ProtectionLabel), CloneLabel(ExpiryLabel), CloneProductLabel(MainProductLabel), CloneLinkLabel(BuyLinkLabel), ClonePictureBox(LogoPictureBox));
			ScanInProgressPanel = new ScanInProgress(CloneLabel(OverviewLabel), CloneLabel(VersionLabel), CloneLabel(StatusLabel), CloneLabel(ProtectionLabel), CloneLabel(ExpiryLabel), CloneProductLabel(MainProductLabel), CloneLinkLabel(BuyLinkLabel), ClonePictureBox(LogoPictureBox));
			AttachNavigationHandlers(ScanInProgressPanel);
			ScanFinishedPanel = new ScanResultsView(CloneLabel(OverviewLabel), CloneLabel(VersionLabel), CloneLabel(StatusLabel), CloneLabel(ProtectionLabel), CloneLabel(ExpiryLabel), CloneProductLabel(MainProductLabel), CloneLinkLabel(BuyLinkLabel), ClonePictureBox(LogoPictureBox));
			AttachNavigationHandlers(ScanFinishedPanel);
			ManagePanel = new QuickActionsPanel(CloneLabel(OverviewLabel), CloneLabel(VersionLabel), CloneLabel(StatusLabel), CloneLabel(ProtectionLabel), CloneLabel(ExpiryLabel), CloneProductLabel(MainProductLabel), CloneLinkLabel(BuyLinkLabel), ClonePictureBox(LogoPictureBox), CloneBorderEdge(TopBorderEdge), CloneBorderEdge(BottomBorderEdge));
			AttachNavigationHandlers(ManagePanel);
			ManageHistoryPanel = new QuarantineHistoryControl(CloneLabel(OverviewLabel), CloneLabel(VersionLabel), CloneLabel(StatusLabel), CloneLabel(ProtectionLabel), CloneLabel(ExpiryLabel), CloneProductLabel(MainProductLabel), CloneLinkLabel(BuyLinkLabel), ClonePictureBox(LogoPictureBox), CloneBorderEdge(TopBorderEdge), CloneBorderEdge(BottomBorderEdge));
			AttachNavigationHandlers(ManageHistoryPanel);
			ManageAlwaysAllowedPanel = new ExclusionsPanel(CloneLabel(OverviewLabel), CloneLabel(VersionLabel), CloneLabel(StatusLabel), CloneLabel(ProtectionLabel), CloneLabel(ExpiryLabel), CloneProductLabel(MainProductLabel), CloneLinkLabel(BuyLinkLabel), ClonePictureBox(LogoPictureBox), CloneBorderEdge(TopBorderEdge), CloneBorderEdge(BottomBorderEdge));
			AttachNavigationHandlers(ManageAlwaysAllowedPanel);
			ManageScheduleScansPanel = new ScheduledTasksPanel(CloneLabel(OverviewLabel), CloneLabel(VersionLabel), CloneLabel(StatusLabel), CloneLabel(ProtectionLabel), CloneLabel(ExpiryLabel), CloneProductLabel(MainProductLabel), CloneLinkLabel(BuyLinkLabel), ClonePictureBox(LogoPictureBox), CloneBorderEdge(TopBorderEdge), CloneBorderEdge(BottomBorderEdge));
			AttachNavigationHandlers(ManageScheduleScansPanel);
			ManageUpdatesPanel = new UpdatePanel(CloneLabel(OverviewLabel), CloneLabel(VersionLabel), CloneLabel(StatusLabel), CloneLabel(ProtectionLabel), CloneLabel(ExpiryLabel), CloneProductLabel(MainProductLabel), CloneLinkLabel(BuyLinkLabel), ClonePictureBox(LogoPictureBox), CloneBorderEdge(TopBorderEdge), CloneBorderEdge(BottomBorderEdge));
			AttachNavigationHandlers(ManageUpdatesPanel);
			ManageQuarantinePanel = new global::QuarantineView(CloneLabel(OverviewLabel), CloneLabel(VersionLabel), CloneLabel(StatusLabel), CloneLabel(ProtectionLabel), CloneLabel(ExpiryLabel), CloneProductLabel(MainProductLabel), CloneLinkLabel(BuyLinkLabel), ClonePictureBox(LogoPictureBox), CloneBorderEdge(TopBorderEdge), CloneBorderEdge(BottomBorderEdge));
			AttachNavigationHandlers(ManageQuarantinePanel);
			ToolsPanel = new HomeScreen(CloneLabel(OverviewLabel), CloneLabel(VersionLabel), CloneLabel(StatusLabel), CloneLabel(ProtectionLabel), CloneLabel(ExpiryLabel), CloneProductLabel(MainProductLabel), CloneLinkLabel(BuyLinkLabel), ClonePictureBox(LogoPictureBox), CloneBorderEdge(TopBorderEdge), CloneBorderEdge(BottomBorderEdge));
			AttachNavigationHandlers(ToolsPanel);
			ToolsHistoryPanel = new ItemListPanel(CloneLabel(OverviewLabel), CloneLabel(VersionLabel), CloneLabel(StatusLabel), CloneLabel(ProtectionLabel), CloneLabel(ExpiryLabel), CloneProductLabel(MainProductLabel), CloneLinkLabel(BuyLinkLabel), ClonePictureBox(LogoPictureBox), CloneBorderEdge(TopBorderEdge), CloneBorderEdge(BottomBorderEdge));
			AttachNavigationHandlers(ToolsHistoryPanel);
			ToolsPcExplorerPanel = new ToolsStartUp(CloneLabel(OverviewLabel), CloneLabel(VersionLabel), CloneLabel(StatusLabel), CloneLabel(ProtectionLabel), CloneLabel(ExpiryLabel), CloneProductLabel(MainProductLabel), CloneLinkLabel(BuyLinkLabel), ClonePictureBox(LogoPictureBox), CloneBorderEdge(TopBorderEdge), CloneBorderEdge(BottomBorderEdge));
			AttachNavigationHandlers(ToolsPcExplorerPanel);
			ToolsSecurePanel = new ShellIntegrationPanel(CloneLabel(OverviewLabel), CloneLabel(VersionLabel), CloneLabel(StatusLabel), CloneLabel(ProtectionLabel), CloneLabel(ExpiryLabel), CloneProductLabel(MainProductLabel), CloneLinkLabel(BuyLinkLabel), ClonePictureBox(LogoPictureBox), CloneBorderEdge(TopBorderEdge), CloneBorderEdge(BottomBorderEdge));
			AttachNavigationHandlers(ToolsSecurePanel);
			// Gives each panel a back-reference to this form so it can call ShowView and the
			// dialog helpers.
			OverviewPanel.SetMainForm(this);
			ScanPanel.SetParentForm(this);
			ScanInProgressPanel.SetMainForm(this);
			ScanFinishedPanel.SetMainForm(this);
			ManagePanel.SetHostForm(this);
			ManageHistoryPanel.SetParentForm(this);
			ManageAlwaysAllowedPanel.SetParentForm(this);
			ManageScheduleScansPanel.SetParentForm(this);
			ManageUpdatesPanel.SetBaseForm(this);
			ManageQuarantinePanel.SetParentForm(this);
			ToolsPanel.SetParentForm(this);
			ToolsHistoryPanel.SetParentForm(this);
			ToolsPcExplorerPanel.SetBaseForm(this);
			ToolsSecurePanel.SetBaseForm(this);
			// All panels fill the same client area and overlap exactly, so only z-order decides
			// which one is visible; the first one added, Overview, starts in front.
			OverviewPanel.Dock = DockStyle.Fill;
			ScanPanel.Dock = DockStyle.Fill;
			ScanInProgressPanel.Dock = DockStyle.Fill;
			ScanFinishedPanel.Dock = DockStyle.Fill;
			ManagePanel.Dock = DockStyle.Fill;
			ManageHistoryPanel.Dock = DockStyle.Fill;
			ManageAlwaysAllowedPanel.Dock = DockStyle.Fill;
			ManageScheduleScansPanel.Dock = DockStyle.Fill;
			ManageUpdatesPanel.Dock = DockStyle.Fill;
			ManageQuarantinePanel.Dock = DockStyle.Fill;
			ToolsPanel.Dock = DockStyle.Fill;
			ToolsHistoryPanel.Dock = DockStyle.Fill;
			ToolsPcExplorerPanel.Dock = DockStyle.Fill;
			ToolsSecurePanel.Dock = DockStyle.Fill;
			Controls.Add(OverviewPanel);
			Controls.Add(ScanPanel);
			Controls.Add(ScanInProgressPanel);
			Controls.Add(ScanFinishedPanel);
			Controls.Add(ManagePanel);
			Controls.Add(ManageHistoryPanel);
			Controls.Add(ManageAlwaysAllowedPanel);
			Controls.Add(ManageScheduleScansPanel);
			Controls.Add(ManageUpdatesPanel);
			Controls.Add(ManageQuarantinePanel);
			Controls.Add(ToolsPanel);
			Controls.Add(ToolsHistoryPanel);
			Controls.Add(ToolsPcExplorerPanel);
			Controls.Add(ToolsSecurePanel);
			// Localized texts overwrite the designer texts from InitializeComponent.
			registrationMenuItem.Text = (registrationMenuItem.ToolTipText = StringResources.LocalizedText093());
			supportMenuItem.Text = (supportMenuItem.ToolTipText = StringResources.LocalizedText094());
			aboutMenuItem.Text = StringResources.LocalizedText092();
			uninstallMenuItem.Text = StringResources.LocalizedText095();
			supportMenuItem.BackColor = (registrationMenuItem.BackColor = (aboutMenuItem.BackColor = (uninstallMenuItem.BackColor = Color.White)));
			supportMenuItem.Font = (registrationMenuItem.Font = (aboutMenuItem.Font = (uninstallMenuItem.Font = new Font(StringTable.aip(679453168), 9f, FontStyle.Regular, GraphicsUnit.Point, 238))));
			supportMenuItem.ForeColor = (registrationMenuItem.ForeColor = (aboutMenuItem.ForeColor = (uninstallMenuItem.ForeColor = (registrationSeparator.ForeColor = (aboutSeparator.ForeColor = (supportSeparator.ForeColor = Color.Black))))));
			// The registration item and its separator appear only for registered users.
			registrationSeparator.Visible = (registrationMenuItem.Visible = Global.IsRegistered);
			// These calls rely on the panels existing: backgrounds first, then the contact label
			// styling, help-link placement and finally the contact texts.
			ApplyResources();
			ShowHideUIControls();
			SetUiControlText();
			SetPhoneContact();
			base.KeyPreview = true;
			base.KeyDown += BaseForm_KeyDown;
			Logger.AppendLine(StringTable.aip(679453157), StringTable.aip(679453080));
			// The tray icon is stored once here; GetClientHost returns it for menu enabling,
			// balloons and drive events.
			SetClientHost(TrayIcon.GetInstance(this));
			if (Global.IsRegistered)
			{
				// Registered users get the product label and company text switched to their
				// registered form.
				RefreshLabelTexts();
			}
			Helper.Helper.GetMark();
			ServiceManager.Stop();
			if (Global.Settings != null)
			{
				// Intervals of 15, 30 or 180 are raised to 1440; any other value is left as it is.
				// For example, 30 becomes 1440.
				switch (Global.Settings.DefinitionsUpdateInterval)
				{
				case 15:
				case 30:
				case 180:
					Global.Settings.DefinitionsUpdateInterval = 1440;
					break;
				}
			}
			RegisterStartup();
			// An empty array leaves startupArgs null, which the later handlers read as "no
			// arguments".
			if (e.Length != 0)
			{
				startupArgs = e;
			}
			// The loading form is created now and owned by this form, but it is not shown here.
			loadingForm = new LoadingForm(null, this, haveLogs: true, goToFirstLog: false)
			{
				Owner = this,
				TopMost = true,
				StartPosition = FormStartPosition.CenterParent
			};
			// Commands that arrive through the settings file are routed to ProcessCommand.
			settingsWatcher = new SettingsFileWatcher(this, ProcessCommand, true);
			deviceWatcher = new DriveArrivalWatcher(this);
			// Drive-arrival events go to the tray host; WndProc feeds the watcher every window
			// message.
			deviceWatcher.AddDriveArrivedHandler(new DriveArrivedHandler(GetClientHost().OnDriveInserted));
			if (Global.ForceUpdate || Global.PushUpdate)
			{
				updateAvailable = ProductInfo.IsUpdateAvailable();
			}
			// Keeps the form marked uninitialized so the first SetMinimizedState call fades the
			// window in.
			isInitialized = false;
		}

		/// <summary>
		/// Returns null until the constructor has called SetClientHost.
		/// </summary>
		internal TrayIcon GetClientHost()
		{
			return trayIcon;
		}

		private void SetClientHost(TrayIcon host)
		{
			trayIcon = host;
		}

		public NavigationTarget GetCurrentView()
		{
			return currentView;
		}

		/// <summary>
		/// Asks the proxy to reload options, pauses 200 ms, copies LastUpdateResult into
		/// Global.UpdateResult, then refreshes the overview and re-enables the tray menu on the UI
		/// thread.
		/// </summary>
		private void RefreshOptions()
		{
			if (Global.Proxy != null)
			{
				Global.Proxy.GetOptions();
			}
			Thread.Sleep(200);
			Global.UpdateResult = Global.Settings.LastUpdateResult;
			if (InvokeRequired && IsHandleCreated && !IsDisposed)
			{
				Invoke(new Action(delegate
				{
					OverviewPanel.RefreshStatus();
					GetClientHost().SetMenuEnabled(true, true);
				}));
				return;
			}
			OverviewPanel.RefreshStatus();
			GetClientHost().SetMenuEnabled(true, true);
		}

		public popSettings GetPopSettings()
		{
			return popSettingsForm;
		}

		public void SetPopSettings(popSettings e)
		{
			popSettingsForm = e;
		}

		/// <summary>
		/// Three cases: a number containing the separator is split into title and subtitle, which
		/// are applied only when the title is non-empty. A number without the separator becomes the
		/// title, with an empty subtitle. An empty number hides every contact icon and returns
		/// before the hand cursors and click handlers are attached.
		/// </summary>
		private void SetPhoneContact()
		{
			string phone = Global.PhoneNum;
			if (!string.IsNullOrEmpty(phone) && phone.Contains(StringTable.aip(679453126)))
			{
				SplitPhoneNumber(phone, out string title, out string subtitle);
				if (!string.IsNullOrEmpty(title))
				{
					SetContactTitle(title);
					SetContactSubtitle(subtitle);
				}
			}
			else if (!string.IsNullOrEmpty(phone))
			{
				SetContactTitle(Global.PhoneNum);
				SetContactSubtitle(string.Empty);
			}
			else
			{
				foreach (PictureBox icon in GetContactIcons())
				{
					icon.Visible = false;
				}
				return;
			}
			SetContactCursors();
			AttachContactClickHandlers();
		}

		/// <summary>
		/// Requires at least one separator, because parts[1] is read; the caller checks this. Parts
		/// after the second are dropped, e.g. "A&lt;sep&gt;B&lt;sep&gt;C" gives title "A" and
		/// subtitle "B", both trimmed.
		/// </summary>
		public static void SplitPhoneNumber(string e, out string title, out string subtitle)
		{
			string[] parts = e.Split(new string[1] { StringTable.aip(679453126) }, StringSplitOptions.None);
			title = parts[0].Trim();
			subtitle = parts[1].Trim();
		}

		/// <summary>
		/// This array and the four contact and help arrays below list the panels in the same fixed
		/// order, so index i always refers to the same panel.
		/// </summary>
		private UserControl[] GetAllPanels()
		{
			return new UserControl[14] { OverviewPanel, ScanPanel, ScanInProgressPanel, ScanFinishedPanel, ManagePanel, ManageHistoryPanel, ManageAlwaysAllowedPanel, ManageScheduleScansPanel, ManageUpdatesPanel, ManageQuarantinePanel, ToolsPanel, ToolsHistoryPanel, ToolsPcExplorerPanel, ToolsSecurePanel };
		}

		private PictureBox[] GetContactIcons()
		{
			return new PictureBox[14] { OverviewPanel.statusIcon, ScanPanel.iconPicture, ScanInProgressPanel.StatusIcon, ScanFinishedPanel.logoPicture, ManagePanel.TitleIcon, ManageHistoryPanel.iconPicture, ManageAlwaysAllowedPanel.iconPicture, ManageScheduleScansPanel.BrandPictureBox, ManageUpdatesPanel.logoIcon, ManageQuarantinePanel.statusIcon, ToolsPanel.InfoIcon, ToolsHistoryPanel.iconPicture, ToolsPcExplorerPanel.HeaderIcon, ToolsSecurePanel.iconPictureBox };
		}

		private KryptonWrapLabel[] GetContactTitleLabels()
		{
			return new KryptonWrapLabel[14] { OverviewPanel.statusTextLabel, ScanPanel.headerLabel, ScanInProgressPanel.StatusText, ScanFinishedPanel.headingLabel, ManagePanel.TitleText, ManageHistoryPanel.headerLabel, ManageAlwaysAllowedPanel.subtitleLabel, ManageScheduleScansPanel.BrandLabel, ManageUpdatesPanel.brandLabel, ManageQuarantinePanel.statusLabel, ToolsPanel.InfoLabel, ToolsHistoryPanel.captionLabel, ToolsPcExplorerPanel.HeaderText, ToolsSecurePanel.captionLabel };
		}

		private Label[] GetContactSubtitleLabels()
		{
			return new Label[14] { OverviewPanel.statusDetailLabel, ScanPanel.subtitleLabel, ScanInProgressPanel.SubtitleLabel, ScanFinishedPanel.copyrightLabel, ManagePanel.SubtitleLabel, ManageHistoryPanel.subheaderLabel, ManageAlwaysAllowedPanel.detailLabel, ManageScheduleScansPanel.StatusLabel, ManageUpdatesPanel.footerLabel, ManageQuarantinePanel.footerLabel, ToolsPanel.InfoDetailLabel, ToolsHistoryPanel.footerLabel, ToolsPcExplorerPanel.HeaderSubText, ToolsSecurePanel.detailLabel };
		}

		private KryptonWrapLabel[] GetHelpLinkLabels()
		{
			return new KryptonWrapLabel[14] { OverviewPanel.detailsLink, ScanPanel.footerLink, ScanInProgressPanel.CancelLink, ScanFinishedPanel.helpLabel, ManagePanel.HelpLink, ManageHistoryPanel.helpLabel, ManageAlwaysAllowedPanel.linkLabel, ManageScheduleScansPanel.HelpLabel, ManageUpdatesPanel.linkLabel, ManageQuarantinePanel.helpLink, ToolsPanel.ContactLink, ToolsHistoryPanel.helpLabel, ToolsPcExplorerPanel.TitleLink, ToolsSecurePanel.linkLabel };
		}

		/// <summary>
		/// Marks every subtitle label as clickable, to match AttachContactClickHandlers.
		/// </summary>
		private void SetContactCursors()
		{
			foreach (Label label in GetContactSubtitleLabels())
			{
				label.Cursor = Cursors.Hand;
			}
		}

		/// <summary>
		/// Each call adds another Click subscription; SetPhoneContact calls it once during
		/// construction.
		/// </summary>
		private void AttachContactClickHandlers()
		{
			foreach (Label label in GetContactSubtitleLabels())
			{
				label.Click += OnLabelClicked;
			}
		}

		/// <summary>
		/// Writes the same trimmed text into the title label of every panel.
		/// </summary>
		private void SetContactTitle(string e)
		{
			string text = e.Trim();
			foreach (KryptonWrapLabel label in GetContactTitleLabels())
			{
				label.Text = text;
			}
		}

		private void SetContactSubtitle(string e)
		{
			string text = e.Trim();
			foreach (Label label in GetContactSubtitleLabels())
			{
				label.Text = text;
			}
		}

		/// <summary>
		/// A click on any contact subtitle opens the support page.
		/// </summary>
		public void OnLabelClicked(object e, EventArgs ea)
		{
			OpenSupportPage();
		}

		/// <summary>
		/// Maps the passed panel to its field by type, so the field must already be assigned. It
		/// then finds, by the names ConstructLabels gave the templates, the clones of the Overview,
		/// Status and Protection labels and wires them to Overview, Manage and Tools. A child that
		/// was not added under that name is skipped, and an unrecognised object returns without
		/// wiring anything.
		/// </summary>
		private void AttachNavigationHandlers(object e)
		{
			UserControl userControl;
			if (e is DashboardPanel)
			{
				userControl = OverviewPanel;
			}
			else if (e is ScanInProgress)
			{
				userControl = ScanInProgressPanel;
			}
			else if (e is ScanResultsView)
			{
				userControl = ScanFinishedPanel;
			}
			else if (e is QuickActionsPanel)
			{
				userControl = ManagePanel;
			}
			else if (e is QuarantineHistoryControl)
			{
				userControl = ManageHistoryPanel;
			}
			else if (e is ExclusionsPanel)
			{
				userControl = ManageAlwaysAllowedPanel;
			}
			else if (e is ScheduledTasksPanel)
			{
				userControl = ManageScheduleScansPanel;
			}
			else if (e is UpdatePanel)
			{
				userControl = ManageUpdatesPanel;
			}
			else if (e is global::QuarantineView)
			{
				userControl = ManageQuarantinePanel;
			}
			else if (e is HomeScreen)
			{
				userControl = ToolsPanel;
			}
			else if (e is ItemListPanel)
			{
				userControl = ToolsHistoryPanel;
			}
			else if (e is ToolsStartUp)
			{
				userControl = ToolsPcExplorerPanel;
			}
			else
			{
				if (!(e is ShellIntegrationPanel))
				{
					return;
				}
				userControl = ToolsSecurePanel;
			}
			// Controls[name] finds a child only when the panel added that clone; the clone keeps
			// the template's Name for exactly this lookup.
			Control control = userControl.Controls[StringTable.aip(679453134)];
			if (control != null)
			{
				control.Click += OnOverviewClicked;
			}
			Control control2 = userControl.Controls[StringTable.aip(679452961)];
			if (control2 != null)
			{
				control2.Click += OnManageClicked;
			}
			Control control3 = userControl.Controls[StringTable.aip(679452974)];
			if (control3 != null)
			{
				control3.Click += OnToolsClicked;
			}
		}

		/// <summary>
		/// Clicking the tab of the view already shown does nothing, which avoids a redundant
		/// reload.
		/// </summary>
		private void OnOverviewClicked(object e, EventArgs ea)
		{
			if (currentView != NavigationTarget.Overview)
			{
				ShowView(NavigationTarget.Overview);
			}
		}

		private void OnManageClicked(object e, EventArgs ea)
		{
			if (currentView != NavigationTarget.Manage)
			{
				ShowView(NavigationTarget.Manage);
			}
		}

		private void OnToolsClicked(object e, EventArgs ea)
		{
			if (currentView != NavigationTarget.Tools)
			{
				ShowView(NavigationTarget.Tools);
			}
		}

		/// <summary>
		/// currentView is set before the event, so handlers and later callers see the requested
		/// target. The event runs through Invoke when called off the UI thread. The Overview
		/// refresh below runs only when no handler is attached, because the constructor's handler
		/// already refreshes it.
		/// </summary>
		public void ShowView(NavigationTarget e)
		{
			currentView = e;
			bool handled = false;
			if (ViewChanged != null)
			{
				if (InvokeRequired)
				{
					Invoke(ViewChanged, e);
				}
				else
				{
					ViewChanged(e);
				}
				handled = true;
			}
			switch (e)
			{
			case NavigationTarget.Overview:
				if (!handled)
				{
					OverviewPanel.RefreshStatus();
				}
				OverviewPanel.BringToFront();
				break;
			// Scan redirects: finished results take priority, then a running engine scan, and only
			// otherwise the folder-selection panel; currentView is rewritten to match. All three
			// share header index 1, so the highlight done for Scan stays correct.
			case NavigationTarget.Scan:
				if (IsScanFinishedVisible())
				{
					ScanFinishedPanel.BringToFront();
					currentView = NavigationTarget.ScanFinished;
					break;
				}
				if (IsProxyScanning())
				{
					ScanInProgressPanel.BringToFront();
					currentView = NavigationTarget.ScanInProgress;
					break;
				}
				ScanPanel.BringToFront();
				break;
			case NavigationTarget.ScanInProgress:
				// This target can be requested from background work, so the refresh and reordering
				// are marshalled onto the UI thread when needed.
				if (InvokeRequired && IsHandleCreated && !IsDisposed)
				{
					Invoke(new Action(delegate
					{
						ScanInProgressPanel.Refresh();
						ScanInProgressPanel.BringToFront();
					}));
					break;
				}
				ScanInProgressPanel.Refresh();
				ScanInProgressPanel.BringToFront();
				break;
			case NavigationTarget.ScanFinished:
				ScanFinishedPanel.BringToFront();
				break;
			case NavigationTarget.Manage:
				ManagePanel.BringToFront();
				break;
			case NavigationTarget.ManageHistory:
				ManageHistoryPanel.BringToFront();
				break;
			case NavigationTarget.ManageAlwaysAllowed:
				ManageAlwaysAllowedPanel.BringToFront();
				break;
			case NavigationTarget.ManageScheduleScans:
				ManageScheduleScansPanel.BringToFront();
				break;
			case NavigationTarget.ManageUpdates:
				ManageUpdatesPanel.BringToFront();
				break;
			case NavigationTarget.ManageQuarantine:
				ManageQuarantinePanel.BringToFront();
				break;
			case NavigationTarget.Tools:
				ToolsPanel.BringToFront();
				break;
			case NavigationTarget.ToolsHistory:
				ToolsHistoryPanel.BringToFront();
				break;
			case NavigationTarget.ToolsPCExplorer:
				ToolsPcExplorerPanel.BringToFront();
				break;
			case NavigationTarget.ToolsSecure:
				ToolsSecurePanel.BringToFront();
				break;
			}
		}

		/// <summary>
		/// Picks the panel for the target and the index of its header tab. It then colors the four
		/// named header labels, the chosen one teal and the rest white. For example,
		/// ManageQuarantine uses index 2, so the label named like the Status template turns teal. A
		/// null panel during construction returns early, and an unknown target throws.
		/// </summary>
		private void HighlightNavigation(NavigationTarget e)
		{
			UserControl panel;
			int activeIndex;
			switch (e)
			{
			case NavigationTarget.Overview:
				panel = OverviewPanel;
				activeIndex = 0;
				break;
			case NavigationTarget.Scan:
				panel = ScanPanel;
				activeIndex = 1;
				break;
			case NavigationTarget.ScanInProgress:
				panel = ScanInProgressPanel;
				activeIndex = 1;
				break;
			case NavigationTarget.ScanFinished:
				panel = ScanFinishedPanel;
				activeIndex = 1;
				break;
			case NavigationTarget.Manage:
				panel = ManagePanel;
				activeIndex = 2;
				break;
			case NavigationTarget.ManageHistory:
				panel = ManageHistoryPanel;
				activeIndex = 2;
				break;
			case NavigationTarget.ManageAlwaysAllowed:
				panel = ManageAlwaysAllowedPanel;
				activeIndex = 2;
				break;
			case NavigationTarget.ManageScheduleScans:
				panel = ManageScheduleScansPanel;
				activeIndex = 2;
				break;
			case NavigationTarget.ManageUpdates:
				panel = ManageUpdatesPanel;
				activeIndex = 2;
				break;
			case NavigationTarget.ManageQuarantine:
				panel = ManageQuarantinePanel;
				activeIndex = 2;
				break;
			case NavigationTarget.Tools:
				panel = ToolsPanel;
				activeIndex = 3;
				break;
			case NavigationTarget.ToolsHistory:
				panel = ToolsHistoryPanel;
				activeIndex = 3;
				break;
			case NavigationTarget.ToolsSecure:
				panel = ToolsSecurePanel;
				activeIndex = 3;
				break;
			case NavigationTarget.ToolsPCExplorer:
				panel = ToolsPcExplorerPanel;
				activeIndex = 3;
				break;
			default:
				throw new ArgumentOutOfRangeException(StringTable.aip(679453012));
			}
			if (panel == null)
			{
				return;
			}
			// Order defines the indices above: 0 Overview, 1 the Version-named label used for the
			// scan group, 2 Status for Manage, 3 Protection for Tools.
			string[] names = new string[4]
			{
				StringTable.aip(679453134),
				StringTable.aip(679453033),
				StringTable.aip(679452961),
				StringTable.aip(679452974)
			};
			for (int i = 0; i < names.Length; i++)
			{
				KryptonWrapLabel label = panel.Controls[names[i]] as KryptonWrapLabel;
				if (label != null)
				{
					label.StateCommon.TextColor = ((i == activeIndex) ? ThemeColors.TealSelection : ThemeColors.HeaderWhite);
				}
			}
		}

		/// <summary>
		/// Returns when the dialog is already on screen; otherwise it reuses the existing form
		/// unless it is null or disposed, and shows it modally under the wait overlay.
		/// </summary>
		public void ShowRegistrationDialog()
		{
			if (activationForm != null && activationForm.Visible)
			{
				return;
			}
			ShowWaitOverlay();
			if (activationForm == null || activationForm.IsDisposed)
			{
				activationForm = new ActivationForm(this);
			}
			activationForm.ShowDialog();
			HideWaitOverlay();
		}

		/// <summary>
		/// False when no proxy exists, so callers can use it before the proxy is created.
		/// </summary>
		public bool IsProxyScanning()
		{
			return Global.Proxy != null && Global.Proxy.AvState == AvSrvEngine.SavapiHelper.SavapiState.Scanning;
		}

		public bool IsScanFinishedVisible()
		{
			return ScanFinishedPanel != null && ScanFinishedPanel.IsResultsReady();
		}

		/// <summary>
		/// Copies the visual properties of a template label; event handlers are not carried over,
		/// so navigation clicks are wired afterwards by AttachNavigationHandlers. AutoSize is off
		/// so the copied size is kept exactly.
		/// </summary>
		private KryptonWrapLabel CloneLabel(KryptonWrapLabel e)
		{
			KryptonWrapLabel obj = new KryptonWrapLabel
			{
				Location = e.Location,
				Name = e.Name,
				Text = e.Text,
				AutoSize = false,
				Size = e.Size,
				TextAlign = e.TextAlign,
				Cursor = e.Cursor
			};
			obj.StateCommon.Font = e.StateCommon.Font;
			obj.StateCommon.TextColor = e.StateCommon.TextColor;
			obj.TextAlign = e.TextAlign;
			obj.Text = e.Text;
			obj.Size = e.Size;
			obj.Cursor = e.Cursor;
			return obj;
		}

		/// <summary>
		/// Copies the template picture box, keeps its Name for lookups, and makes a click open the
		/// popup settings dialog.
		/// </summary>
		private PictureBox ClonePictureBox(PictureBox e)
		{
			PictureBox obj = new PictureBox
			{
				Location = e.Location,
				Name = e.Name,
				Size = e.Size,
				SizeMode = e.SizeMode,
				BackColor = e.BackColor,
				Image = e.Image,
				Cursor = e.Cursor
			};
			obj.Location = e.Location;
			obj.Name = e.Name;
			obj.Size = e.Size;
			obj.SizeMode = e.SizeMode;
			obj.BackColor = e.BackColor;
			obj.Image = e.Image;
			obj.Cursor = e.Cursor;
			obj.Click += OnPopupClicked;
			return obj;
		}

		/// <summary>
		/// Builds the footer logo box with a transparent background and hand cursor; a click opens
		/// the popup settings dialog.
		/// </summary>
		private PictureBox GetImageBox(Point l, Size size, PictureBoxSizeMode s, string n, Color c, Image i)
		{
			PictureBox pictureBox = new PictureBox
			{
				Location = l,
				Name = n,
				SizeMode = s,
				BackColor = c,
				Image = i,
				Cursor = Cursor
			};
			pictureBox.Location = l;
			pictureBox.Name = n;
			pictureBox.Size = size;
			pictureBox.SizeMode = s;
			pictureBox.BackColor = Color.Transparent;
			pictureBox.Image = i;
			pictureBox.Cursor = Cursors.Hand;
			pictureBox.Click += OnPopupClicked;
			return pictureBox;
		}

		/// <summary>
		/// Copies location, size, orientation and palette colors, so the clone draws like the
		/// template.
		/// </summary>
		private KryptonBorderEdge CloneBorderEdge(KryptonBorderEdge e)
		{
			KryptonBorderEdge obj = new KryptonBorderEdge
			{
				Location = e.Location,
				Name = e.Name,
				Size = e.Size,
				Orientation = e.Orientation
			};
			((PaletteBack)obj.StateCommon).Color1 = ((PaletteBack)e.StateCommon).Color1;
			((PaletteBack)obj.StateCommon).Color2 = ((PaletteBack)e.StateCommon).Color1;
			obj.Location = e.Location;
			obj.Name = e.Name;
			obj.Size = e.Size;
			obj.Orientation = e.Orientation;
			((PaletteBack)obj.StateCommon).Color1 = ((PaletteBack)e.StateCommon).Color1;
			((PaletteBack)obj.StateCommon).Color2 = ((PaletteBack)e.StateCommon).Color2;
			return obj;
		}

		/// <summary>
		/// Both palette colors are set to the same value, which gives a flat single-color edge.
		/// </summary>
		private KryptonBorderEdge GetKryptonBorderEdge(Point l, string n, Size s, Orientation o, Color c)
		{
			KryptonBorderEdge obj = new KryptonBorderEdge
			{
				Location = l,
				Name = n,
				Size = s,
				Orientation = o
			};
			((PaletteBack)obj.StateCommon).Color1 = c;
			((PaletteBack)obj.StateCommon).Color2 = c;
			obj.Location = l;
			obj.Name = n;
			obj.Size = s;
			obj.Orientation = o;
			((PaletteBack)obj.StateCommon).Color1 = c;
			((PaletteBack)obj.StateCommon).Color2 = c;
			return obj;
		}

		/// <summary>
		/// Like CloneLabel but also copies the image and its alignment, and a click opens the popup
		/// settings dialog.
		/// </summary>
		private KryptonWrapLabel CloneLinkLabel(KryptonWrapLabel e)
		{
			KryptonWrapLabel obj = new KryptonWrapLabel
			{
				Location = e.Location,
				Name = e.Name,
				Text = e.Text,
				AutoSize = false,
				Size = e.Size,
				TextAlign = e.TextAlign,
				Cursor = e.Cursor,
				Image = e.Image,
				ImageAlign = e.ImageAlign
			};
			obj.StateCommon.Font = e.StateCommon.Font;
			obj.StateCommon.TextColor = e.StateCommon.TextColor;
			obj.TextAlign = e.TextAlign;
			obj.Text = e.Text;
			obj.Size = e.Size;
			obj.Click += OnPopupClicked;
			obj.Cursor = e.Cursor;
			return obj;
		}

		/// <summary>
		/// Base factory for the templates: a fixed-size, hand-cursor label with the given font,
		/// color, alignment and text, and no click handler.
		/// </summary>
		private KryptonWrapLabel GetTextLabel1(Point l, Size s, string n, Font font, Color c, ContentAlignment al, string ta)
		{
			KryptonWrapLabel obj = new KryptonWrapLabel
			{
				Location = l,
				Name = n,
				Size = default(Size),
				AutoSize = false
			};
			obj.Size = s;
			obj.StateCommon.Font = font;
			obj.StateCommon.TextColor = c;
			obj.TextAlign = al;
			obj.Text = ta;
			obj.Cursor = Cursors.Hand;
			return obj;
		}

		/// <summary>
		/// Template label whose click opens the popup settings dialog.
		/// </summary>
		private KryptonWrapLabel GetTextLabel(Point l, Size s, string n, Font font, Color c, ContentAlignment al, string ta, EventHandler h)
		{
			KryptonWrapLabel textLabel = GetTextLabel1(l, s, n, font, c, al, ta);
			textLabel.Click += OnPopupClicked;
			textLabel.Cursor = Cursors.Hand;
			return textLabel;
		}

		/// <summary>
		/// Like CloneLinkLabel but also copies Visible, and a click goes to OnProductLabelClicked.
		/// </summary>
		private KryptonWrapLabel CloneProductLabel(KryptonWrapLabel e)
		{
			KryptonWrapLabel obj = new KryptonWrapLabel
			{
				Location = e.Location,
				Name = e.Name,
				Text = e.Text,
				AutoSize = false,
				Size = e.Size,
				TextAlign = e.TextAlign,
				Cursor = e.Cursor,
				Image = e.Image,
				ImageAlign = e.ImageAlign
			};
			obj.StateCommon.Font = e.StateCommon.Font;
			obj.StateCommon.TextColor = e.StateCommon.TextColor;
			obj.TextAlign = e.TextAlign;
			obj.Text = e.Text;
			obj.Size = e.Size;
			obj.Click += OnProductLabelClicked;
			obj.Cursor = e.Cursor;
			obj.Visible = e.Visible;
			return obj;
		}

		/// <summary>
		/// Product-label factory: the click goes to OnProductLabelClicked, and the caller chooses
		/// the cursor and visibility.
		/// </summary>
		private KryptonWrapLabel GetTextLabel(Point l, Size s, string n, Font font, Color c, ContentAlignment al, string ta, bool vs, EventHandler h, Cursor cur)
		{
			KryptonWrapLabel textLabel = GetTextLabel1(l, s, n, font, c, al, ta);
			textLabel.Click += OnProductLabelClicked;
			textLabel.Cursor = cur;
			textLabel.Text = ta;
			textLabel.Size = s;
			textLabel.Visible = vs;
			textLabel.BringToFront();
			return textLabel;
		}

		/// <summary>
		/// Registered users go to the product page. Unregistered users get the buy page opened on a
		/// background task while the upgrade dialog is shown modally. During a running scan nothing
		/// happens.
		/// </summary>
		private void OnProductLabelClicked(object e, EventArgs ea)
		{
			if (Global.IsRegistered)
			{
				OpenProductPage();
			}
			else if (Global.Proxy.GetAvSavapiState() != AvSrvEngine.SavapiHelper.SavapiState.Scanning)
			{
				Task.Factory.StartNew(new Action(OpenBuyPage));
				ShowUpgradeDialog();
			}
		}

		/// <summary>
		/// OpenProductPage, OpenBuyPage and OpenSupportPage each open the URL kept in Global for
		/// that purpose, tagged with the matching link kind.
		/// </summary>
		public void OpenProductPage()
		{
			Reviver.OpenReviverUrl(ReviverType.ProductPage, Global.MainProductPage);
		}

		public void OpenBuyPage()
		{
			Reviver.OpenReviverUrl(ReviverType.Purchase, Global.BuyLink);
		}

		public static void OpenSupportPage()
		{
			Reviver.OpenReviverUrl(ReviverType.Support, Global.Support);
		}

		/// <summary>
		/// Builds the template controls in 96-DPI design coordinates scaled by dpiScale and
		/// truncated to int, e.g. at 1.25 the first tab sits at (318, 62), from 255x50.
		/// </summary>
		private void ConstructLabels()
		{
			string culture = Helper.Helper.MyCultureInfo();
			Point l = new Point((int)(dpiScale * 255f), (int)(dpiScale * 50f));
			Point l2 = new Point((int)(dpiScale * 0f), (int)(dpiScale * 40f));
			Point l3 = new Point((int)(dpiScale * 370f), (int)(dpiScale * 50f));
			Point l4 = new Point((int)(dpiScale * 490f), (int)(dpiScale * 50f));
			Point l5 = new Point((int)(dpiScale * 10f), (int)(dpiScale * 515f));
			Point l6 = new Point((int)(dpiScale * 755f), (int)(dpiScale * 515f));
			Point l7 = new Point((int)(dpiScale * 735f), (int)(dpiScale * 520f));
			Size size = new Size((int)(dpiScale * 20f), (int)(dpiScale * 20f));
			Font font = new Font(StringTable.aip(679453168), 9.5f, FontStyle.Bold);
			Size size2 = new Size((int)(dpiScale * 110f), (int)(dpiScale * 20f));
			ContentAlignment al = ContentAlignment.MiddleCenter;
			Font font2 = new Font(StringTable.aip(679453168), 10f, FontStyle.Regular);
			Font font3 = new Font(StringTable.aip(679453168), 9f, FontStyle.Regular);
			Size s2 = new Size((int)(dpiScale * 280f), (int)(dpiScale * 30f));
			ContentAlignment al2 = ContentAlignment.MiddleLeft;
			Size size3 = new Size((int)(dpiScale * 95f), (int)(dpiScale * 30f));
			Size size4 = TextRenderer.MeasureText(Global.MainProductPageText, font2);
			Size s3 = new Size((int)(dpiScale * 200f), (int)(dpiScale * 35f));
			Font font4 = new Font(StringTable.aip(679453168), 10f, FontStyle.Regular);
			// Centres a 200-unit-wide box: half the client width minus half the box; at scale 1
			// with an 850-wide client, x = 425 - 100 = 325.
			Point l8 = new Point(base.ClientSize.Width / 2 - (int)(dpiScale * 200f) / 2, (int)(dpiScale * 520f));
			OverviewLabel = GetTextLabel1(l, size2, StringTable.aip(679453134), font, ThemeColors.TealSelection, al, StringResources.LocalizedText087());
			VersionLabel = GetTextLabel1(l2, size2, StringTable.aip(679453033), font, ThemeColors.HeaderWhite, al, StringResources.LocalizedText273().ToUpper());
			StatusLabel = GetTextLabel1(l3, size2, StringTable.aip(679452961), font, ThemeColors.HeaderWhite, al, StringResources.LocalizedText086());
			ProtectionLabel = GetTextLabel1(l4, size2, StringTable.aip(679452974), font, ThemeColors.HeaderWhite, al, StringResources.LocalizedText089());
			// The label holds the company text from GetCompanyText and keeps the default cursor
			// because it is not clickable.
			ExpiryLabel = GetTextLabel1(l5, s2, StringTable.aip(679452994), font2, ThemeColors.WhiteGrid, al2, GetCompanyText());
			ExpiryLabel.Cursor = Cursors.Default;
			// Registered users get a product label sized to the measured product text, with a hand
			// cursor only when that text is non-empty. Unregistered users get a gold, top-centred
			// call-to-action text.
			if (Global.IsRegistered)
			{
				ExpiryLabel.Size = TextRenderer.MeasureText(GetCompanyText(), font2);
				MainProductLabel = GetTextLabel(l8, size4, StringTable.aip(679453006), font2, ThemeColors.WhiteLabel, al2, Global.MainProductPageText, vs: true, OnProductLabelClicked, (!string.IsNullOrEmpty(Global.MainProductPageText)) ? Cursors.Hand : Cursors.Default);
			}
			else
			{
				MainProductLabel = GetTextLabel(l8, s3, StringTable.aip(679453006), font4, ThemeColors.GoldAccent, ContentAlignment.TopCenter, StringResources.LocalizedText014(), vs: true, OnProductLabelClicked, Cursors.Hand);
			}
			// A smaller font is used when the current culture equals the one compared here.
			BuyLinkLabel = GetTextLabel(l6, size3, StringTable.aip(679452863), (culture == StringTable.aip(679452846)) ? font3 : font2, ThemeColors.WhiteGrid, al2, StringResources.LocalizedText088(), OnPopupClicked);
			LogoPictureBox = GetImageBox(l7, size, PictureBoxSizeMode.StretchImage, StringTable.aip(679452825), Color.Transparent, ImageResources.BitmapResource66());
			Point l9 = new Point((int)(dpiScale * 365f), (int)(dpiScale * 52f));
			Point l10 = new Point((int)(dpiScale * 480f), (int)(dpiScale * 52f));
			Size s4 = new Size((int)(dpiScale * 1f), (int)(dpiScale * 15f));
			Orientation o = Orientation.Vertical;
			// One-unit-wide vertical dividers at x 365 and 480 fall between the tabs: Overview
			// spans 255 to 365, Status 370 to 480, and Protection starts at 490.
			TopBorderEdge = GetKryptonBorderEdge(l9, StringTable.aip(679452808), s4, o, ThemeColors.WhiteHover);
			BottomBorderEdge = GetKryptonBorderEdge(l10, StringTable.aip(679452920), s4, o, ThemeColors.WhiteHover);
		}

		/// <summary>
		/// Nothing happens during a scan. Otherwise the popSettings dialog is shown modally and
		/// disposed by the using block, and errors are logged and swallowed, so HideWaitOverlay
		/// always runs afterwards.
		/// </summary>
		public void OnPopupClicked(object e, EventArgs ea)
		{
			if (!IsProxyScanning())
			{
				ShowWaitOverlay();
				try
				{
					using popSettings form = new popSettings(null, this);
					form.ShowDialog();
				}
				catch (Exception ex)
				{
					Logger.AppendLine(ex.ToString(), StringTable.aip(679452904), isError: true);
				}
				HideWaitOverlay();
			}
		}

		/// <summary>
		/// Combines the label name, the application version and the registered or unregistered
		/// wording into one line.
		/// </summary>
		private static string GetCompanyText()
		{
			return string.Format(StringTable.aip(679452870), LabelSetup.LabelName, Helper.Helper.ApplicationVersionStr, Global.IsRegistered ? StringResources.LocalizedText017() : StringResources.LocalizedText018());
		}

		/// <summary>
		/// Gives each panel its own background image from the shared cache, stretched to fill.
		/// </summary>
		private void ApplyResources()
		{
			OverviewPanel.BackgroundImage = (ProductInfo.wv() ? backgroundImages.SpriteBase : backgroundImages.SpriteBase);
			OverviewPanel.BackgroundImageLayout = ImageLayout.Stretch;
			ScanPanel.BackgroundImage = (ProductInfo.wv() ? backgroundImages.Sprite1 : backgroundImages.Sprite1);
			ScanPanel.BackgroundImageLayout = ImageLayout.Stretch;
			ScanInProgressPanel.BackgroundImage = (ProductInfo.wv() ? backgroundImages.Sprite2 : backgroundImages.Sprite2);
			ScanInProgressPanel.BackgroundImageLayout = ImageLayout.Stretch;
			ScanFinishedPanel.BackgroundImage = (ProductInfo.wv() ? backgroundImages.Sprite3 : backgroundImages.Sprite3);
			ScanFinishedPanel.BackgroundImageLayout = ImageLayout.Stretch;
			ManagePanel.BackgroundImage = (ProductInfo.wv() ? backgroundImages.Sprite4 : backgroundImages.Sprite4);
			ManagePanel.BackgroundImageLayout = ImageLayout.Stretch;
			ManageHistoryPanel.BackgroundImage = (ProductInfo.wv() ? backgroundImages.Sprite5 : backgroundImages.Sprite5);
			ManageHistoryPanel.BackgroundImageLayout = ImageLayout.Stretch;
			ManageAlwaysAllowedPanel.BackgroundImage = (ProductInfo.wv() ? backgroundImages.Sprite6 : backgroundImages.Sprite6);
			ManageAlwaysAllowedPanel.BackgroundImageLayout = ImageLayout.Stretch;
			ManageScheduleScansPanel.BackgroundImage = (ProductInfo.wv() ? backgroundImages.Sprite7 : backgroundImages.Sprite7);
			ManageScheduleScansPanel.BackgroundImageLayout = ImageLayout.Stretch;
			ManageUpdatesPanel.BackgroundImage = (ProductInfo.wv() ? backgroundImages.Sprite8 : backgroundImages.Sprite8);
			ManageUpdatesPanel.BackgroundImageLayout = ImageLayout.Stretch;
			ManageQuarantinePanel.BackgroundImage = (ProductInfo.wv() ? backgroundImages.Sprite9 : backgroundImages.Sprite9);
			ManageQuarantinePanel.BackgroundImageLayout = ImageLayout.Stretch;
			ToolsPanel.BackgroundImage = (ProductInfo.wv() ? backgroundImages.Sprite10 : backgroundImages.Sprite10);
			ToolsPanel.BackgroundImageLayout = ImageLayout.Stretch;
			ToolsHistoryPanel.BackgroundImage = (ProductInfo.wv() ? backgroundImages.Sprite11 : backgroundImages.Sprite11);
			ToolsHistoryPanel.BackgroundImageLayout = ImageLayout.Stretch;
			ToolsPcExplorerPanel.BackgroundImage = (ProductInfo.wv() ? backgroundImages.Sprite12 : backgroundImages.Sprite12);
			ToolsPcExplorerPanel.BackgroundImageLayout = ImageLayout.Stretch;
			ToolsSecurePanel.BackgroundImage = (ProductInfo.wv() ? backgroundImages.Sprite13 : backgroundImages.Sprite13);
			ToolsSecurePanel.BackgroundImageLayout = ImageLayout.Stretch;
		}

		/// <summary>
		/// With ExitOnClose off, the window is hidden to the tray without minimizing; otherwise
		/// RequestExit starts a real close.
		/// </summary>
		internal void OnExitRequested()
		{
			if (!Global.Settings.ExitOnClose)
			{
				SetMinimizedState(true, false);
			}
			else
			{
				RequestExit();
			}
		}

		/// <summary>
		/// Calls SetMinimizedState with hide and minimize both true, which minimizes the window
		/// without closing the form.
		/// </summary>
		internal void ForceExit()
		{
			SetMinimizedState(true, true);
		}

		/// <summary>
		/// Setting the flag before Close makes FormClosing treat this as a deliberate exit instead
		/// of a hide.
		/// </summary>
		public void RequestExit()
		{
			exitRequested = true;
			Close();
		}

		/// <summary>
		/// KeyPreview is on, so this sees Alt+F4 even when a child control has focus; FormClosing
		/// then cancels that one close.
		/// </summary>
		private void BaseForm_KeyDown(object e, KeyEventArgs ke)
		{
			if (ke.Alt && ke.KeyCode == Keys.F4)
			{
				altF4Pressed = true;
			}
		}

		/// <summary>
		/// forceClose makes FormClosing skip all prompts and run Shutdown, and any running scan is
		/// aborted first.
		/// </summary>
		public void ExitApplication()
		{
			forceClose = true;
			AbortScan();
			Close();
		}

		private void AbortScan()
		{
			if (Global.Proxy != null)
			{
				Global.Proxy.AbortScan();
			}
		}

		/// <summary>
		/// Cancels both the form's and the program's token sources, drops the proxy, then stops the
		/// service inside a wait dialog. The dialog polls once a second while the service still
		/// reports stopping and the 120 timeout has not expired. Finally it disposes the tray host
		/// and unsubscribes from the static SessionEnding event, which would otherwise keep a
		/// reference to this form.
		/// </summary>
		private void Shutdown()
		{
			LoggerIa.Write(StringTable.aip(679452730));
			TrayIcon.GetInstance(this).SetExitEnabled(true);
			if (cancellationSource != null)
			{
				cancellationSource.Cancel();
			}
			if (Program.CancellationSource != null)
			{
				Program.CancellationSource.Cancel();
			}
			Global.Proxy = null;
			WaitDialog.RunWait(StringResources.LocalizedText015(), this, delegate
			{
				ServiceTool.StopService();
				DateTime now = DateTime.Now;
				while (ServiceTool.WaitToStop() && Helper.Helper.TimeoutNotExpired(now, 120))
				{
					Thread.Sleep(1000);
				}
			});
			try
			{
				GetClientHost()?.Dispose();
			}
			catch (Exception)
			{
			}
			SystemEvents.SessionEnding -= SystemEvents_SessionEnding;
		}

		private void BaseForm_MouseDown(object sender, MouseEventArgs e)
		{
			DragWindow(e);
		}

		/// <summary>
		/// Only a left press inside the top strip, y &lt; 55 and x &lt; 722 in unscaled client
		/// pixels, starts a drag. 161 and 2 are the Win32 non-client left-button-down message and
		/// caption hit-test code, so the system moves the window as if its caption were dragged.
		/// </summary>
		public void DragWindow(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && e.Y < 55 && e.X < 722)
			{
				ReleaseCapture();
				SendMessage(base.Handle, 161, 2, 0);
			}
		}

		/// <summary>
		/// Briefly setting TopMost brings the window in front of other applications. The argument
		/// handling order matters: the upgrade argument shows the upgrade dialog and stops, a
		/// second argument moves UpdateDate one minute into the past, and an unregistered expired
		/// trial shows registration before any command runs.
		/// </summary>
		private void BaseForm_Shown(object sender, EventArgs e)
		{
			TopMost = true;
			Thread.Sleep(100);
			TopMost = false;
			Logger.AppendLine(StringTable.aip(679452694), StringTable.aip(679452686));
			Bootstrapper.ResetFlags();
			// Captured before the registration dialog, so an expired trial still skips the
			// joined-argument command below even if the user registers in that dialog.
			bool flag = false;
			if (!Global.IsRegistered && Global.TrialExpired)
			{
				flag = true;
			}
			string[] array = startupArgs;
			if (array != null)
			{
				if (array.Contains(StringTable.aip(679452773)))
				{
					ShowUpgradeDialog();
					return;
				}
				if (array.Contains(StringTable.aip(679452764)))
				{
					Global.Settings.UpdateDate = DateTime.Now.Subtract(TimeSpan.FromMinutes(1.0));
				}
			}
			if (!Global.IsRegistered && Global.TrialExpired)
			{
				ShowRegistrationDialog();
			}
			// Each occurrence of this argument followed by at least two more arguments becomes one
			// formatted command; an occurrence too close to the end is ignored.
			if (startupArgs != null && startupArgs.Contains(StringTable.aip(679453618)))
			{
				for (int i = 0; i < startupArgs.Length; i++)
				{
					if (string.Equals(startupArgs[i], StringTable.aip(679453618), StringComparison.InvariantCultureIgnoreCase) && i + 2 < startupArgs.Length)
					{
						ProcessCommand(string.Format(StringTable.aip(679453602), startupArgs[i + 1], startupArgs[i + 2]));
					}
				}
			}
			// All arguments are joined with the separator that ProcessCommand splits on, and run
			// as a single command.
			if (startupArgs != null && (!Global.TrialExpired || Global.IsRegistered) && !flag)
			{
				ProcessCommand(string.Join(StringTable.aip(679453591), startupArgs));
			}
			Refresh();
		}

		/// <summary>
		/// A new dialog is created on each call and kept in emailForm so CloseEmailDialog can close
		/// it; it is centred on this form when visible and on the screen otherwise.
		/// </summary>
		public void ShowEmailDialog(bool e)
		{
			ShowWaitOverlay();
			emailForm = new TrialStatusForm(this, e);
			if (base.Visible)
			{
				WindowHelper.CenterToParent(emailForm, this);
			}
			else
			{
				WindowHelper.CenterToScreen(emailForm);
			}
			emailForm.ShowDialog();
			HideWaitOverlay();
		}

		/// <summary>
		/// Expects ShowEmailDialog to have run first, since emailForm is used without a null check.
		/// </summary>
		public void CloseEmailDialog()
		{
			emailForm.Close();
			HideWaitOverlay();
		}

		/// <summary>
		/// Every branch shows a ScanPromptForm for the given panel modally between ShowWaitOverlay
		/// and HideWaitOverlay.
		/// </summary>
		public void ShowPanelDialog(UserControl k)
		{
			if (k is QuickActionsPanel)
			{
				ShowWaitOverlay();
				new ScanPromptForm(k).ShowDialog();
				HideWaitOverlay();
			}
			else if (k is DashboardPanel)
			{
				ShowWaitOverlay();
				new ScanPromptForm(k).ShowDialog();
				HideWaitOverlay();
			}
			else if (k is HomeScreen)
			{
				ShowWaitOverlay();
				new ScanPromptForm(k).ShowDialog();
				HideWaitOverlay();
			}
			else
			{
				ShowWaitOverlay();
				new ScanPromptForm(k).ShowDialog();
				HideWaitOverlay();
			}
		}

		/// <summary>
		/// Closes any existing overlay first, so repeated calls never stack overlays; no overlay is
		/// created while the window is hidden.
		/// </summary>
		public void ShowWaitOverlay()
		{
			HideWaitOverlay();
			if (!isHidden)
			{
				overlayForm = new ParentShadowForm(this);
				overlayForm.Show(this);
			}
		}

		/// <summary>
		/// Safe to call repeatedly; the reference is cleared so the next ShowWaitOverlay starts
		/// fresh.
		/// </summary>
		public void HideWaitOverlay()
		{
			if (overlayForm != null)
			{
				overlayForm.Close();
				overlayForm = null;
			}
		}

		/// <summary>
		/// Does nothing during a scan. An exclusion dialog that is in the middle of adding an item
		/// is closed first, and the upgrade form is reused unless disposed and shown modally only
		/// when not already visible.
		/// </summary>
		public void ShowUpgradeDialog()
		{
			if (Global.Proxy.GetAvSavapiState() != AvSrvEngine.SavapiHelper.SavapiState.Scanning)
			{
				if (ManageAlwaysAllowedPanel.ExclusionDialog != null && ManageAlwaysAllowedPanel.addingItem)
				{
					ManageAlwaysAllowedPanel.ExclusionDialog.Close();
				}
				if (upgradeForm == null || upgradeForm.IsDisposed)
				{
					upgradeForm = new ActivationForm2(this);
				}
				if (!upgradeForm.Visible)
				{
					ShowWaitOverlay();
					upgradeForm.ShowDialog(Form.ActiveForm);
					HideWaitOverlay();
				}
			}
		}

		/// <summary>
		/// Finds each panel's company label and product label by template name and rewrites them in
		/// registered style. The product label is centred by its measured width, e.g. text 300 wide
		/// in an 850 client gives x = 425 - 150 = 275.
		/// </summary>
		public void RefreshLabelTexts()
		{
			OverviewPanel.UpdateTrialVisibility();
			GetClientHost().SetMenuEnabled(true, true);
			SetUiControlText();
			foreach (UserControl panel in GetAllPanels())
			{
				Control control = panel.Controls[StringTable.aip(679452994)];
				if (control != null)
				{
					control.Text = GetCompanyText();
				}
			}
			Font font = new Font(StringTable.aip(679453168), 10f, FontStyle.Regular);
			Size size = TextRenderer.MeasureText(Global.MainProductPageText, font);
			Point point = new Point(base.ClientSize.Width / 2 - size.Width / 2, (int)(dpiScale * 520f));
			ContentAlignment textAlign = ContentAlignment.MiddleLeft;
			foreach (UserControl panel in GetAllPanels())
			{
				Control control = panel.Controls[StringTable.aip(679453006)];
				if (control != null)
				{
					control.Text = Global.MainProductPageText;
					(control as KryptonWrapLabel).StateCommon.Font = font;
					(control as KryptonWrapLabel).StateCommon.TextColor = ThemeColors.WhiteLabel;
					control.Size = size;
					control.Location = point;
					(control as KryptonWrapLabel).TextAlign = textAlign;
				}
			}
		}

		/// <summary>
		/// An expired, unregistered trial goes to registration. A visible update window blocks a
		/// second one. Otherwise every open form is sent to the back, exclusion dialogs lose
		/// TopMost, and the trial window is shown after CheckTrialProxy, which returns true at its
		/// end.
		/// </summary>
		public void OnActivateRequested()
		{
			if (!Global.IsRegistered && Global.TrialExpired)
			{
				ShowRegistrationDialog();
				return;
			}
			if (updateProgressForm != null && updateProgressForm.Visible)
			{
				return;
			}
			foreach (Form form in Application.OpenForms)
			{
				if (form is ExclusionDialog)
				{
					form.TopMost = false;
				}
				form.SendToBack();
			}
			if (CheckTrialProxy())
			{
				if (Global.Proxy != null && Global.Proxy.IsConnected)
				{
					Global.Proxy.GetAvSavapiState();
				}
				ShowTrialWindow();
			}
		}

		/// <summary>
		/// Looks up processes by name as Process.GetProcessesByName expects it; a lookup failure is
		/// logged and reported as not running.
		/// </summary>
		public static bool IsProcessRunning(string e)
		{
			Process[] processesByName = null;
			try
			{
				processesByName = Process.GetProcessesByName(e);
			}
			catch (Exception ex)
			{
				Logger.AppendLine(StringTable.aip(679453573), ex.StackTrace);
				return false;
			}
			return processesByName.Length != 0;
		}

		/// <summary>
		/// Shows the update progress form modally, centred on the form or on the screen when
		/// hidden. If an exclusion dialog is mid-add, the overlay stays in place and that dialog
		/// gets TopMost back. Status panels are refreshed on the UI thread, and refresh errors are
		/// logged.
		/// </summary>
		public void ShowTrialWindow()
		{
			ShowWaitOverlay();
			updateProgressForm = new UpdateProgressForm(directClose: false, this)
			{
				StartPosition = FormStartPosition.Manual,
				TopMost = true
			};
			if (!isHidden)
			{
				WindowHelper.CenterToParent(updateProgressForm, this);
			}
			else
			{
				WindowHelper.CenterToScreen(updateProgressForm);
			}
			updateProgressForm.ShowDialog();
			bool flag = true;
			if (ManageAlwaysAllowedPanel != null && ManageAlwaysAllowedPanel.addingItem)
			{
				ManageAlwaysAllowedPanel.ExclusionDialog.TopMost = true;
				flag = false;
			}
			try
			{
				if (InvokeRequired && IsHandleCreated && !IsDisposed)
				{
					Invoke(new Action(delegate
					{
						OverviewPanel?.RefreshStatus();
						ManageUpdatesPanel?.RefreshUpdateStatus();
					}));
				}
				else
				{
					OverviewPanel?.RefreshStatus();
					ManageUpdatesPanel?.RefreshUpdateStatus();
				}
			}
			catch (Exception ex)
			{
				Logger.AppendLine(StringTable.aip(679453688), ex.StackTrace);
			}
			if (flag)
			{
				HideWaitOverlay();
			}
		}

		/// <summary>
		/// Returns true after an informational dialog when there is no update. Otherwise it asks
		/// with forced or optional wording. A refusal in push mode records the current time, which
		/// starts the seven-day wait in SetMinimizedState, and returns false. Acceptance sets
		/// forceClose, starts the update restart, clears the timestamp and closes the form.
		/// </summary>
		public bool ShowPushUpdateDialog(bool hasUpdate, bool isForced)
		{
			if (!hasUpdate)
			{
				Form form = new ConfirmDialog2(string.Format(StringResources.LocalizedText446(), LabelSetup.LabelName))
				{
					Owner = this
				};
				form.ShowDialog();
				return true;
			}
			string message = (isForced ? string.Format(StringResources.LocalizedText016(), LabelSetup.LabelName) : string.Format(StringResources.LocalizedText447(), LabelSetup.LabelName));
			confirmDialog = new ConfirmDialog2(message)
			{
				Owner = this
			};
			if (confirmDialog.ShowDialog() != DialogResult.Yes)
			{
				if (Global.PushUpdate)
				{
					Helper.Helper.LastPushUpdateTime = DateTime.Now;
				}
				return false;
			}
			forceClose = true;
			ProductInfo.RestartForUpdate(StringTable.aip(679453653), isVisible: true);
			Helper.Helper.LastPushUpdateTime = DateTime.MinValue;
			Close();
			return true;
		}

		/// <summary>
		/// Tries to delete the marker file up to 20 times, 100 ms apart (about 2 s at most), then
		/// recreates it. The finally block launches the new instance and exits even when creating
		/// the file fails.
		/// </summary>
		public void RestartApplication()
		{
			Logger.AppendLine(StringTable.aip(679453637), string.Empty);
			string value = Path.Combine(Helper.Helper.AppData, StringTable.aip(679453503));
			int num = 20;
			while (File.Exists(value) && num > 0)
			{
				if (AvSrvEngine.Util.FileOperation.SilentDelete(value))
				{
					break;
				}
				num--;
				Thread.Sleep(100);
			}
			try
			{
				File.Create(value);
			}
			catch (Exception ex)
			{
				Logger.AppendLine(StringTable.aip(679453480) + ex.Message, string.Empty);
			}
			finally
			{
				Process.Start(Application.ExecutablePath, StringTable.aip(679453529));
				Logger.AppendLine(StringTable.aip(679453513), string.Empty);
				ExitApplication();
				Logger.AppendLine(StringTable.aip(679453351), string.Empty);
			}
		}

		/// <summary>
		/// Resize is detached first so the WindowState changes below do not trigger
		/// BaseForm_Resize's flag writes, and it is reattached at the end. Hide with minimize
		/// minimizes the window; hide without it makes the window transparent, queues Hide and
		/// shows the tray balloon. Showing restores the window and picks a view: a running scan,
		/// else Overview unless the results panel is current.
		/// </summary>
		public void SetMinimizedState(bool hide, bool minimize)
		{
			base.Resize -= BaseForm_Resize;
			bool wasHidden = isHidden;
			isHidden = hide;
			WriteVisibilityFlag(isHidden);
			if (hide)
			{
				if (minimize)
				{
					base.WindowState = FormWindowState.Minimized;
				}
				else
				{
					base.WindowState = FormWindowState.Normal;
					base.Opacity = 0.0;
					BeginInvoke(new MethodInvoker(Hide));
					GetClientHost()?.ShowInfoBalloon();
				}
			}
			else
			{
				base.WindowState = FormWindowState.Normal;
				Show();
				if (IsProxyScanning())
				{
					ShowView(NavigationTarget.ScanInProgress);
				}
				else if (GetCurrentView() != NavigationTarget.ScanFinished)
				{
					ShowView(NavigationTarget.Overview);
				}
				// Fades in by 0.2 per step, 10 ms apart, from 0 to 1 in five steps; DoEvents lets
				// the window repaint between steps, and Form.Opacity caps at 1.0, which ends the
				// loop.
				if (wasHidden || !isInitialized)
				{
					while (base.Opacity != 1.0)
					{
						base.Opacity += 0.2;
						Application.DoEvents();
						Thread.Sleep(10);
					}
				}
				// Update prompts are skipped during a scan. A forced update with an update
				// available prompts at once. A push prompt is shown only when at least seven days
				// have passed since the last recorded refusal, e.g. three days ago shows nothing
				// and eight days ago prompts; MinValue always passes.
				if (!IsProxyScanning())
				{
					if (Global.ForceUpdate && updateAvailable)
					{
						ShowPushUpdateDialog(true, true);
						return;
					}
					// Until LastPushUpdateFlag is set, the stored prompt time is cleared and the
					// flag takes the current PushUpdate value.
					if (!Global.Settings.LastPushUpdateFlag)
					{
						Helper.Helper.LastPushUpdateTime = DateTime.MinValue;
					}
					if (!Global.Settings.LastPushUpdateFlag)
					{
						Global.Settings.LastPushUpdateFlag = Global.PushUpdate;
					}
					DateTime lastPushUpdateTime = Helper.Helper.LastPushUpdateTime;
					if ((Global.PushUpdate || lastPushUpdateTime != DateTime.MinValue) && updateAvailable)
					{
						if (DateTime.Now.Subtract(lastPushUpdateTime).TotalDays < 7.0)
						{
							return;
						}
						Global.Settings.LastPushUpdateFlag = Global.PushUpdate;
						ShowPushUpdateDialog(true, false);
						return;
					}
				}
				ClientSize = new Size((int)(850f * dpiScale), (int)(550f * dpiScale));
			}
			WriteWindowStateFlag(isHidden, ShowInTaskbar);
			isInitialized = true;
			base.Resize += BaseForm_Resize;
		}

		/// <summary>
		/// Retries every 200 ms until the write succeeds, with no limit on attempts.
		/// </summary>
		private void WriteVisibilityFlag(bool e)
		{
			while (true)
			{
				try
				{
					File.WriteAllText(Helper.Helper.AppData + StringTable.aip(679453315), Convert.ToString(e));
				}
				catch
				{
					Thread.Sleep(200);
					continue;
				}
				break;
			}
		}

		/// <summary>
		/// Stores both the hidden state and the taskbar setting in one formatted line, retrying
		/// every 200 ms until the write succeeds.
		/// </summary>
		public static void WriteWindowStateFlag(bool hidden, bool showInTaskbar)
		{
			while (true)
			{
				try
				{
					File.WriteAllText(Helper.Helper.AppData + StringTable.aip(679453431), string.Format(StringTable.aip(679453415), hidden, showInTaskbar));
				}
				catch
				{
					Thread.Sleep(200);
					continue;
				}
				break;
			}
		}

		/// <summary>
		/// Tells an open update form to cancel, disposes the settings watcher, and deletes the
		/// visibility flag file, ignoring errors.
		/// </summary>
		private void BaseForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (updateProgressForm != null)
			{
				updateProgressForm.cancelRequested = true;
			}
			if (settingsWatcher != null)
			{
				settingsWatcher.Dispose();
				settingsWatcher = null;
			}
			try
			{
				File.Delete(Helper.Helper.AppData + StringTable.aip(679453315));
			}
			catch
			{
			}
		}

		/// <summary>
		/// Splitting with empty entries removed and taking the sole part strips leading or trailing
		/// separators from a single command. Scan commands with the prefix carry pipe-separated
		/// fields and need at least three: field 1 names the scan type, and a parsable GUID in
		/// field 2 makes it a scheduled run for that id, otherwise a normal run with Guid.Empty.
		/// </summary>
		private void ProcessCommand(string e)
		{
			string[] array = e.Split(new string[1] { StringTable.aip(679453591) }, StringSplitOptions.RemoveEmptyEntries);
			if (array.Length == 1)
			{
				e = array[0];
			}
			if (e.StartsWith(StringTable.aip(679453397)))
			{
				if (!Global.Proxy.IsValidForScan)
				{
					Logger.AppendLine(StringTable.aip(679453406), string.Empty);
					return;
				}
				string[] array2 = e.Split('|');
				Global.ScanType = Helper.ScanType.StringToTypeOfScan(array2[1]);
				bool isCustom = Guid.TryParse(array2[2], out var result);
				Helper.ScanType scanType = new Helper.ScanType(Global.ScanType, isCustom ? result : Guid.Empty);
				ShowView(NavigationTarget.ScanInProgress);
				ScanInProgressPanel.StartScan(scanType, isCustom ? AvSrvEngine.RunTypes.Scheduled : AvSrvEngine.RunTypes.NormalScan);
				return;
			}
			Helper.ScanType scanType2 = null;
			// The hash only narrows the case; each branch then compares the full string so a
			// colliding input is ignored, and unknown commands return silently.
			switch (HashHelper.ComputeHash(e))
			{
			default:
				return;
			case 2172761684u:
				if (e != StringTable.aip(679454139))
				{
					return;
				}
				RefreshOptions();
				break;
			case 2840060476u:
				if (e != StringTable.aip(679453297))
				{
					return;
				}
				// With hide false the second argument has no effect, so this simply shows and
				// restores the window.
				SetMinimizedState(false, ShowInTaskbar);
				break;
			case 760863757u:
				if (e != StringTable.aip(679453306))
				{
					return;
				}
				SetMinimizedState(false, false);
				ShowUpgradeDialog();
				break;
			case 1624375037u:
				if (e != StringTable.aip(679453290))
				{
					return;
				}
				if (!Global.Proxy.IsValidForScan)
				{
					Logger.AppendLine(StringTable.aip(679454122), string.Empty);
					return;
				}
				Global.ScanType = AvSrvEngine.ScanTypes.Full;
				scanType2 = new Helper.ScanType(AvSrvEngine.ScanTypes.Full);
				ShowView(NavigationTarget.ScanInProgress);
				ScanInProgressPanel.StartScan(scanType2, AvSrvEngine.RunTypes.NormalScan);
				break;
			case 1808928846u:
				if (e != StringTable.aip(679453269))
				{
					return;
				}
				if (!Global.Proxy.IsValidForScan)
				{
					Logger.AppendLine(StringTable.aip(679454152), string.Empty);
					return;
				}
				Global.ScanType = AvSrvEngine.ScanTypes.NoScan;
				ShowView(NavigationTarget.ScanInProgress);
				scanType2 = new Helper.ScanType(AvSrvEngine.ScanTypes.NoScan);
				ScanInProgressPanel.StartScan(scanType2, AvSrvEngine.RunTypes.NormalScan);
				break;
			case 4122421271u:
				if (e != StringTable.aip(679453255))
				{
					return;
				}
				// The tray menu is disabled before the engine reload is requested.
				GetClientHost().SetMenuEnabled(false, true);
				Global.Proxy.ReloadEngine();
				break;
			}
		}

		/// <summary>
		/// After a restart with saved state, the bootstrapper decides hide and minimize. Otherwise
		/// the form starts hidden only when the arguments contain the flag that RegisterStartup
		/// writes into the startup entry and do not contain the upgrade argument.
		/// </summary>
		private void BaseForm_Load(object sender, EventArgs e)
		{
			if (Bootstrapper.IsRestartRequested() && Bootstrapper.IsStateLoaded())
			{
				SetMinimizedState(Bootstrapper.GetUpdateAvailable(), Bootstrapper.GetSetupPending());
			}
			else
			{
				SetMinimizedState(startupArgs != null && startupArgs.Contains(StringTable.aip(679454055)) && !startupArgs.Contains(StringTable.aip(679452773)), false);
			}
			SystemEvents.SessionEnding += SystemEvents_SessionEnding;
		}

		/// <summary>
		/// A session ending sets forceClose so the close skips prompts and goes straight to
		/// Shutdown.
		/// </summary>
		private void SystemEvents_SessionEnding(object sender, SessionEndingEventArgs e)
		{
			forceClose = true;
		}

		/// <summary>
		/// Attaches or detaches the three header click handlers on the scan-in-progress panel; each
		/// true call adds another subscription.
		/// </summary>
		public void SetScanLabelHandlers(bool e)
		{
			if (e)
			{
				Control control = ScanInProgressPanel.Controls[StringTable.aip(679453134)];
				if (control != null)
				{
					control.Click += OnOverviewClicked;
				}
				Control control2 = ScanInProgressPanel.Controls[StringTable.aip(679452961)];
				if (control2 != null)
				{
					control2.Click += OnManageClicked;
				}
				Control control3 = ScanInProgressPanel.Controls[StringTable.aip(679452974)];
				if (control3 != null)
				{
					control3.Click += OnToolsClicked;
				}
			}
			else
			{
				Control control4 = ScanInProgressPanel.Controls[StringTable.aip(679453134)];
				if (control4 != null)
				{
					control4.Click -= OnOverviewClicked;
				}
				Control control5 = ScanInProgressPanel.Controls[StringTable.aip(679452961)];
				if (control5 != null)
				{
					control5.Click -= OnManageClicked;
				}
				Control control6 = ScanInProgressPanel.Controls[StringTable.aip(679452974)];
				if (control6 != null)
				{
					control6.Click -= OnToolsClicked;
				}
			}
		}

		/// <summary>
		/// The base handler runs first, then the drive watcher inspects every message for device
		/// changes.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			if (deviceWatcher != null)
			{
				deviceWatcher.HandleDeviceChange(ref m);
			}
		}

		/// <summary>
		/// Restyles every panel's contact title label with one font, color, position and size, and
		/// makes every contact icon visible; SetPhoneContact later hides the icons again when there
		/// is no number.
		/// </summary>
		private void ShowHideUIControls()
		{
			Font font = new Font(StringTable.aip(679453168), 11f, FontStyle.Regular);
			Point location = new Point((int)(500f * dpiScale), (int)(10f * dpiScale));
			Size size = new Size((int)(270f * dpiScale), (int)(20f * dpiScale));
			foreach (KryptonWrapLabel label in GetContactTitleLabels())
			{
				label.StateCommon.TextColor = ThemeColors.WhitePressed;
				label.StateCommon.Font = font;
			}
			foreach (PictureBox icon in GetContactIcons())
			{
				icon.Visible = true;
			}
			foreach (KryptonWrapLabel label in GetContactTitleLabels())
			{
				label.Location = location;
				label.Size = size;
			}
		}

		/// <summary>
		/// Moves every panel's help link to the same scaled footer spot and shows it. The support
		/// item is shown only when a support URL exists, and four panels' footer icons are moved to
		/// a shared position.
		/// </summary>
		private void SetUiControlText()
		{
			Point location = new Point((int)(660f * dpiScale), (int)(515f * dpiScale));
			Font font = new Font(StringTable.aip(679453168), 10f, FontStyle.Regular);
			foreach (KryptonWrapLabel label in GetHelpLinkLabels())
			{
				label.StateCommon.TextColor = ThemeColors.WhiteGrid;
				label.Location = location;
				label.StateCommon.Font = font;
				label.Visible = true;
			}
			supportSeparator.Visible = (supportMenuItem.Visible = !string.IsNullOrEmpty(Global.Support));
			registrationMenuItem.Visible = (registrationSeparator.Visible = Global.IsRegistered);
			Point iconLocation = new Point((int)(610f * dpiScale), (int)(520f * dpiScale));
			ToolsPanel.BackIcon.Location = iconLocation;
			ManagePanel.HelpIcon.Location = iconLocation;
			ScanPanel.helpIcon.Location = iconLocation;
			OverviewPanel.infoIcon.Location = iconLocation;
		}

		/// <summary>
		/// Only the Normal state writes the flags as visible; minimizing does not touch them.
		/// </summary>
		private void BaseForm_Resize(object sender, EventArgs e)
		{
			if (base.WindowState == FormWindowState.Normal)
			{
				WriteVisibilityFlag(false);
				WriteWindowStateFlag(false, ShowInTaskbar);
			}
		}

		/// <summary>
		/// True while fewer than t seconds have passed since e, e.g. t = 240 from 10:00:00 is true
		/// at 10:03:59 and false at 10:04:00.
		/// </summary>
		private static bool IsWithinTimeout(DateTime e, int t)
		{
			if (DateTime.Now.Subtract(e).TotalSeconds < (double)t)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Under the lock, it replaces the token source and disables the tray menu. While the named
		/// process runs, it polls every 2 s in a cancellable wait dialog for up to 600 s. If the
		/// proxy cannot scan, it retries for up to 240 s, restarting the service and recreating the
		/// proxy whenever it is missing or disconnected. Each stage catches and logs its own errors
		/// so later stages still run; the menu is re-enabled and the final proxy state is returned.
		/// </summary>
		public bool CheckProxyConnection()
		{
			lock (syncLock)
			{
				cancellationSource = new CancellationTokenSource();
				cancellationToken = cancellationSource.Token;
				try
				{
					TrayIcon.GetInstance(this).SetMenuEnabled(false, true);
				}
				catch (Exception ex)
				{
					Logger.AppendLine(ex.ToString(), StringTable.aip(679454039), isError: true);
				}
				try
				{
					bool isRunning = IsProcessRunning(StringTable.aip(679453109));
					if (isRunning)
					{
						Logger.AppendLine(StringTable.aip(679454026), string.Empty);
						DateTime now = DateTime.Now;
						WaitDialog.RunCancellable(StringResources.LocalizedText428(), this, delegate
						{
							do
							{
								isRunning = IsProcessRunning(StringTable.aip(679453109));
								Thread.Sleep(2000);
							}
							while (isRunning && IsWithinTimeout(now, 600));
						}, cancellationToken);
					}
				}
				catch (Exception ex2)
				{
					Logger.AppendLine(ex2.ToString(), StringTable.aip(679453944), isError: true);
				}
				try
				{
					bool isProxyValid = Global.Proxy != null && Global.Proxy.IsConnected && Global.Proxy.IsValidForScan;
					Logger.AppendLine(StringTable.aip(679453916) + isProxyValid.ToString(), string.Empty);
					DateTime startTime = DateTime.Now;
					if (!isProxyValid)
					{
						Logger.AppendLine(StringTable.aip(679453730), string.Empty);
						WaitDialog.RunCancellable(StringResources.LocalizedText428(), this, delegate
						{
							do
							{
								if (Global.Proxy == null || !Global.Proxy.IsConnected)
								{
									// The service restart and the waits for its running state form
									// one task chain, cancelled by the current token and waited on
									// for at most 66666 ms per attempt.
									Task.Factory.StartNew(new Action(RestartService), cancellationToken).ContinueWith(delegate(Task task)
									{
										ServiceTool.WaitForStatusRunning();
										ServiceTool.WaitToStart(1.0);
									}, cancellationToken).Wait(66666);
									Global.CreateProxy(OnOptionsLoaded, delegate
									{
										Logger.AppendLine(StringTable.aip(679454718), string.Empty);
									}, restart: true);
								}
								isProxyValid = Global.Proxy != null && Global.Proxy.IsValidForScan;
							}
							while (!isProxyValid && IsWithinTimeout(startTime, 240));
						}, cancellationToken);
					}
				}
				catch (Exception ex3)
				{
					Logger.AppendLine(ex3.ToString(), StringTable.aip(679454039), isError: true);
				}
				try
				{
					TrayIcon.GetInstance(this).SetMenuEnabled(true, true);
				}
				catch (Exception ex4)
				{
					Logger.AppendLine(ex4.ToString(), StringTable.aip(679454039), isError: true);
				}
				Logger.AppendLine(StringTable.aip(679453702), StringTable.aip(679453814));
				return Global.Proxy != null && Global.Proxy.IsConnected && Global.Proxy.IsValidForScan;
			}
		}

		/// <summary>
		/// Same locking, menu handling and named-process wait as CheckProxyConnection, with a 360 s
		/// limit and no proxy checks; it returns true.
		/// </summary>
		public bool CheckTrialProxy()
		{
			lock (syncLock)
			{
				cancellationSource = new CancellationTokenSource();
				cancellationToken = cancellationSource.Token;
				try
				{
					TrayIcon.GetInstance(this).SetMenuEnabled(false, true);
				}
				catch (Exception ex)
				{
					Logger.AppendLine(ex.ToString(), StringTable.aip(679453807), isError: true);
				}
				try
				{
					bool isRunning = IsProcessRunning(StringTable.aip(679453109));
					if (isRunning)
					{
						Logger.AppendLine(StringTable.aip(679454026), string.Empty);
						DateTime now = DateTime.Now;
						WaitDialog.RunCancellable(StringResources.LocalizedText428(), this, delegate
						{
							do
							{
								isRunning = IsProcessRunning(StringTable.aip(679453109));
								Thread.Sleep(2000);
							}
							while (isRunning && IsWithinTimeout(now, 360));
						}, cancellationToken);
					}
				}
				catch (Exception ex2)
				{
					Logger.AppendLine(ex2.ToString(), StringTable.aip(679453775), isError: true);
				}
				try
				{
					TrayIcon.GetInstance(this).SetMenuEnabled(true, true);
				}
				catch (Exception ex3)
				{
					Logger.AppendLine(ex3.ToString(), StringTable.aip(679454039), isError: true);
				}
				Logger.AppendLine(StringTable.aip(679453702), StringTable.aip(679454620));
				return true;
			}
		}

		/// <summary>
		/// Callback passed to Global.CreateProxy; it takes no action.
		/// </summary>
		private void OnOptionsLoaded(string e)
		{
		}

		/// <summary>
		/// Startup is enabled when the loaded settings say so. Otherwise the value is re-read from
		/// the settings file, and a missing or unparsable value counts as true, so it is off only
		/// when the file holds false. True writes the executable path with the hidden-start
		/// argument under the label name; false removes an existing value, and a missing registry
		/// key changes nothing.
		/// </summary>
		public void RegisterStartup()
		{
			try
			{
				bool result;
				if (Global.Settings != null && Global.SettingsLoaded && Global.Settings.RunAtSystemStartup)
				{
					result = Global.Settings.RunAtSystemStartup;
				}
				else
				{
					AvSrvEngine.Settings settings = new AvSrvEngine.Settings(Global.Settings.Path);
					settings.Load();
					if (!bool.TryParse(settings.Get(StringTable.aip(679454667), null), out result))
					{
						result = true;
					}
				}
				using RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(StringTable.aip(679454498), writable: true);
				if (registryKey != null)
				{
					if (result)
					{
						registryKey.SetValue(LabelSetup.LabelNameNoSpace, string.Format(StringTable.aip(679454582), Application.ExecutablePath, StringTable.aip(679454055)));
					}
					else if (registryKey.GetValue(LabelSetup.LabelNameNoSpace) != null)
					{
						registryKey.DeleteValue(LabelSetup.LabelNameNoSpace);
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure, including a null Global.Settings in the fallback branch, is logged
				// and startup registration is left as it was.
				string message = StringTable.aip(679454566);
				object obj;
				if (ex == null)
				{
					obj = null;
				}
				else
				{
					obj = ex.ToString();
				}
				Logger.AppendLine(message + obj, string.Empty);
			}
		}

		/// <summary>
		/// The menu is shown first and then moved to the cursor position.
		/// </summary>
		public void ShowTrayMenu()
		{
			if (trayMenu != null)
			{
				trayMenu.Show();
				trayMenu.Location = new Point(Cursor.Position.X, Cursor.Position.Y);
			}
		}

		private void OnSupportMenuClick(object e, EventArgs ea)
		{
			OpenSupportPage();
		}

		/// <summary>
		/// Shows registration details modally under the wait overlay.
		/// </summary>
		private void OnRegistrationMenuClick(object e, EventArgs ea)
		{
			ShowWaitOverlay();
			new RegistrationInfoForm(this).ShowDialog();
			HideWaitOverlay();
		}

		/// <summary>
		/// Shows a message form with empty text modally under the wait overlay.
		/// </summary>
		public void ShowAboutDialog()
		{
			ShowWaitOverlay();
			new MessageForm(string.Empty, this).ShowDialog();
			HideWaitOverlay();
		}

		/// <summary>
		/// The worker is started after the handle exists, so its completion event is raised back on
		/// the UI thread, where closing the form is allowed.
		/// </summary>
		private void StartExitListener()
		{
			BackgroundWorker backgroundWorker = new BackgroundWorker();
			backgroundWorker.RunWorkerCompleted += OnExitSignalReceived;
			backgroundWorker.DoWork += WaitForExitSignal;
			backgroundWorker.RunWorkerAsync();
		}

		/// <summary>
		/// Blocks a worker thread on a manual-reset event named by a fixed prefix plus this process
		/// id; another process that opens and sets that name ends the wait and triggers the exit.
		/// </summary>
		private void WaitForExitSignal(object e, DoWorkEventArgs ea)
		{
			string name = StringTable.aip(679454528) + Process.GetCurrentProcess().Id;
			new EventWaitHandle(initialState: false, EventResetMode.ManualReset, name).WaitOne();
			OpenInstallLog(true);
			LoggerIa.Write(StringTable.aip(679454528));
		}

		/// <summary>
		/// true opens the log in the temp folder, false in the installation data folder; a log that
		/// is already open is left alone, and errors are swallowed.
		/// </summary>
		private static void OpenInstallLog(bool e)
		{
			try
			{
				string text = string.Empty;
				text = Path.Combine(e ? Path.GetTempPath() : Installation.AppData, StringTable.aip(679454386));
				if (!LoggerIa.IsOpen)
				{
					LoggerIa.Open(text);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Runs when the named event fires and exits through the same forced path as
		/// ExitApplication.
		/// </summary>
		private void OnExitSignalReceived(object e, RunWorkerCompletedEventArgs ea)
		{
			LoggerIa.Write(StringTable.aip(679454372));
			ExitApplication();
		}

		/// <summary>
		/// Disposes designer components such as the tray context menu along with the form.
		/// </summary>
		protected override void Dispose(bool e)
		{
			if (e && components != null)
			{
				components.Dispose();
			}
			base.Dispose(e);
		}

		/// <summary>
		/// Builds the tray menu and wires the close flow. Unless forceClose is set or Windows is
		/// shutting down, an Alt+F4 user close is cancelled once; a registered user's requested
		/// exit closes; any close without exitRequested is cancelled and hides to the tray.
		/// Otherwise a choice dialog decides: OK cancels, opens the buy page and shows the upgrade
		/// dialog; Ignore cancels; Retry cancels and shows the upgrade dialog; any other result
		/// closes. Shutdown runs whenever the close is not cancelled.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			trayMenu = new ContextMenuStrip(components);
			supportMenuItem = new ToolStripMenuItem();
			supportSeparator = new ToolStripSeparator();
			aboutMenuItem = new ToolStripMenuItem();
			aboutSeparator = new ToolStripSeparator();
			uninstallMenuItem = new ToolStripMenuItem();
			registrationSeparator = new ToolStripSeparator();
			registrationMenuItem = new ToolStripMenuItem();
			trayMenu.SuspendLayout();
			SuspendLayout();
			trayMenu.Font = new Font(StringTable.aip(679453168), 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
			trayMenu.Items.AddRange(new ToolStripItem[7] { supportMenuItem, supportSeparator, aboutMenuItem, aboutSeparator, uninstallMenuItem, registrationSeparator, registrationMenuItem });
			trayMenu.Name = StringTable.aip(679454364);
			trayMenu.RenderMode = ToolStripRenderMode.Professional;
			trayMenu.ShowImageMargin = false;
			trayMenu.ShowItemToolTips = false;
			trayMenu.Size = new Size(169, 110);
			supportMenuItem.BackColor = Color.White;
			supportMenuItem.Font = new Font(StringTable.aip(679453168), 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
			supportMenuItem.ForeColor = Color.DodgerBlue;
			supportMenuItem.Name = StringTable.aip(679454452);
			supportMenuItem.Size = new Size(168, 22);
			supportMenuItem.Text = StringTable.aip(679454416);
			supportMenuItem.TextAlign = ContentAlignment.MiddleLeft;
			supportMenuItem.TextImageRelation = TextImageRelation.TextBeforeImage;
			supportMenuItem.ToolTipText = StringTable.aip(679454416);
			supportMenuItem.Click += OnSupportMenuClick;
			supportSeparator.BackColor = SystemColors.Control;
			supportSeparator.ForeColor = Color.Transparent;
			supportSeparator.Name = StringTable.aip(679454429);
			supportSeparator.Size = new Size(165, 6);
			aboutMenuItem.BackColor = Color.White;
			aboutMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
			aboutMenuItem.ForeColor = Color.DodgerBlue;
			aboutMenuItem.Click += delegate
			{
				ShowWaitOverlay();
				new AboutDialog(this).ShowDialog();
				HideWaitOverlay();
			};
			aboutMenuItem.Name = StringTable.aip(679454264);
			aboutMenuItem.Size = new Size(168, 22);
			aboutMenuItem.Text = StringTable.aip(679454239);
			aboutMenuItem.TextAlign = ContentAlignment.MiddleLeft;
			aboutMenuItem.ToolTipText = StringTable.aip(679454239);
			aboutSeparator.Name = StringTable.aip(679454219);
			aboutSeparator.Size = new Size(165, 6);
			uninstallMenuItem.BackColor = Color.White;
			uninstallMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
			uninstallMenuItem.ForeColor = Color.DodgerBlue;
			uninstallMenuItem.Click += delegate
			{
				Reviver.OpenReviverUrl(ReviverType.UninstallInstructions, LabelSetup.UninstallInstructions);
			};
			uninstallMenuItem.Name = StringTable.aip(679454313);
			uninstallMenuItem.Size = new Size(168, 22);
			uninstallMenuItem.Text = StringTable.aip(679455154);
			uninstallMenuItem.TextAlign = ContentAlignment.MiddleLeft;
			registrationSeparator.Name = StringTable.aip(679455121);
			registrationSeparator.Size = new Size(165, 6);
			registrationMenuItem.BackColor = Color.White;
			registrationMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
			registrationMenuItem.Font = new Font(StringTable.aip(679453168), 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
			registrationMenuItem.ForeColor = Color.DodgerBlue;
			registrationMenuItem.Name = StringTable.aip(679455231);
			registrationMenuItem.Size = new Size(168, 22);
			registrationMenuItem.Text = StringTable.aip(679455194);
			registrationMenuItem.TextAlign = ContentAlignment.MiddleLeft;
			registrationMenuItem.TextImageRelation = TextImageRelation.TextBeforeImage;
			registrationMenuItem.ToolTipText = StringTable.aip(679455194);
			registrationMenuItem.Click += OnRegistrationMenuClick;
			base.AutoScaleDimensions = new SizeF(96f, 96f);
			AutoScaleMode = AutoScaleMode.Dpi;
			BackgroundImageLayout = ImageLayout.Stretch;
			base.ClientSize = new Size(850, 550);
			DoubleBuffered = true;
			FormBorderStyle = FormBorderStyle.None;
			MaximizeBox = false;
			MinimizeBox = false;
			base.Name = StringTable.aip(679453145);
			StartPosition = FormStartPosition.CenterScreen;
			FormClosing += delegate(object e, FormClosingEventArgs ea)
			{
				if (!forceClose && ea.CloseReason != CloseReason.WindowsShutDown)
				{
					try
					{
						isShuttingDown = true;
						TrayIcon.GetInstance(this).SetExitEnabled(false);
						if (altF4Pressed)
						{
							if (ea.CloseReason == CloseReason.UserClosing)
							{
								ea.Cancel = true;
							}
							altF4Pressed = false;
							return;
						}
						if (Global.IsRegistered && exitRequested)
						{
							return;
						}
						if (!exitRequested)
						{
							ea.Cancel = true;
							exitRequested = false;
							SetMinimizedState(true, false);
							return;
						}
						DialogResult dialogResult;
						if (Visible && base.WindowState == FormWindowState.Normal)
						{
							ParentShadowForm shadow = new ParentShadowForm(this);
							shadow.Show();
							ChoiceDialog2 choiceDialog = new ChoiceDialog2();
							choiceDialog.Owner = this;
							choiceDialog.ShowInTaskbar = false;
							choiceDialog.StartPosition = FormStartPosition.CenterParent;
							dialogResult = choiceDialog.ShowDialog();
							if (base.WindowState == FormWindowState.Normal)
							{
								shadow.Close();
							}
						}
						else
						{
							ChoiceDialog2 choiceDialog2 = new ChoiceDialog2();
							choiceDialog2.StartPosition = FormStartPosition.CenterScreen;
							choiceDialog2.ShowInTaskbar = true;
							choiceDialog2.Icon = ImageResources.IconResource59();
							choiceDialog2.Owner = this;
							choiceDialog2.SuppressTopMost = true;
							dialogResult = choiceDialog2.ShowDialog();
						}
						if (dialogResult == DialogResult.OK)
						{
							TrayIcon.GetInstance(this).SetExitEnabled(true);
							isShuttingDown = false;
							ea.Cancel = true;
							OpenBuyPage();
							ShowUpgradeDialog();
						}
						else if (dialogResult == DialogResult.Ignore)
						{
							ea.Cancel = true;
						}
						else if (dialogResult == DialogResult.Retry)
						{
							ea.Cancel = true;
							ShowUpgradeDialog();
						}
					}
					finally
					{
						if (!ea.Cancel)
						{
							Shutdown();
						}
						isShuttingDown = false;
					}
				}
				else
				{
					Shutdown();
				}
			};
			FormClosed += BaseForm_FormClosed;
			Load += BaseForm_Load;
			Shown += BaseForm_Shown;
			MouseDown += BaseForm_MouseDown;
			Resize += BaseForm_Resize;
			trayMenu.ResumeLayout(false);
			ResumeLayout(false);
		}

		/// <summary>
		/// Uses the token from the latest CheckProxyConnection call, so a later Cancel stops the
		/// restart.
		/// </summary>
		private void RestartService()
		{
			ServiceTool.RestartService(ServiceTool.AvSrvServiceName, cancellationToken);
		}

		/// <summary>
		/// The extended-style index and composited flag are the Win32 values used in the
		/// constructor to enable composited painting of child controls.
		/// </summary>
		internal static class NativeWindowMethods
		{
			internal static readonly int GwlExStyle = -20;

			internal static readonly int WsExComposited = 33554432;

			[DllImport("user32", EntryPoint = "GetWindowLong")]
			internal static extern int GetWindowLong(IntPtr hWnd, int nIndex);

			[DllImport("user32", EntryPoint = "SetWindowLong")]
			internal static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
		}

		/// <summary>
		/// Signature for ViewChanged subscribers, which receive the requested target before the
		/// panel is reordered.
		/// </summary>
		private delegate void NavigationHandler(NavigationTarget target);
	}
}
