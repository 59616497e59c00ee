using System;
using SavapiNET;
using AvSrvEngine;
using System.Security.Principal;
using Microsoft.Win32;
using Helper.Proxy;
using Setup;
using System.Threading;

namespace Helper {
    public static class Global {
        public delegate void DgTrialExppirred();
        public static event DgTrialExppirred OnTrialExpiredNotify;

        /// <summary>
        /// Use to control if the popup after trial expired have to be shown or always
        /// </summary>
        public static bool DelayTrialPopup;

        /// <summary>
        /// How many days to not show the popup of trial expired
        /// </summary>
        public static int DelayTrialPopupByDays;

        public static int TrialWillLastDays = LabelSetup.TrialDays;

        /// <summary>
        /// Used to know if the service state must appear in toolbar
        /// </summary>
        public static bool Trialenabled;

        /// <summary>
        /// Product link buy, used a lot when something is expired
        /// </summary>
        public static string BuyLink = LabelSetup.BuyLink;

        /// <summary>
        /// Used to link about us page
        /// </summary>
        public static string AboutUs = LabelSetup.AboutUs;

        /// <summary>
        /// Used to link support page
        /// </summary>
        public static string Support = LabelSetup.Support;

        /// <summary>
        /// Used to link product site
        /// </summary>
        public static string MainProductPage = LabelSetup.MainProductPage;

        /// <summary>
        /// When isntaller run ask for the name that have to show in title  
        /// </summary>
        public static string Linkafterinstall;

        /// <summary>
        /// When isntaller run ask for the name that have to show in title
        /// </summary>
        public static string Linkafteruninstall;

        /// <summary>
        /// Used to link renew license product
        /// </summary>
        public static string RenewLink;

        /// <summary>
        /// Used as base to know last time the splash popup was showed
        /// </summary>
        public static DateTime SplashPopupTime;

        /// <summary>
        /// Used to know if need to update forcedly or no
        /// </summary>
        public static bool ForceUpdate;

        /// <summary>
        /// Used to know if need to update upon startim
        /// </summary>
        public static bool PushUpdate;

        /// <summary>
        /// Phone Number, shown in information panel
        /// </summary>
        public static string PhoneNum;

        /// <summary>
        /// Number in days when it is time to show the update message or expired
        /// </summary>
        public static string WillExpireDays;
        public static ScanTypes ScanType;
        public static bool IsRegistered;
        public static string SettingsString;
        public static bool EngineState;
        public static UpdateResult UpdateResult;
        public static bool LicenseExpired;
        public static bool LicenseDownloaded;
        public static bool RebootRequired;
        public static DateTime ExpirationDate;
        public static string MachineId;
        public static DateTime FirstRunDate;
        private static string mainProductPageText;
        private static string updateServerUrl;
        private static bool optionsLoaded;
        public static AvServiceProxy Proxy;
        private static AutoResetEvent proxyEvent;
        private static bool engineInitialized;

        public static SavapiOptions Settings = new SavapiOptions();

        private static bool settingsLoaded;

        /// <summary>
        /// Each read has side effects: it may rewrite the last run time, and it notifies the
        /// service and raises OnTrialExpiredNotify again whenever the result is expired and the
        /// client is connected and unregistered.
        /// </summary>
        public static bool TrialExpired {
            get {
                int trialRemaining = Helper.TrialDays();
                DateTime lastRun = Helper.LastRunTime();
                // Expired stays true when TrialDays returns -1, when no last run was recorded, or
                // when the clock is not later than the recorded last run.
                bool expired = true;

                if( trialRemaining != -1 && DateTime.Now > lastRun && lastRun != DateTime.MinValue ) {
                    Helper.WriteLastRunTime();

                    // Expired when the TrialDays value passes TrialWillLastDays. For example, 31
                    // against 30 is expired, and 30 against 30 is not.
                    expired = trialRemaining > TrialWillLastDays;
                }

                if ( Proxy != null && Proxy.IsConnected && !IsRegistered && expired ) {
                    Proxy.NotifyExpired();
                    if ( OnTrialExpiredNotify != null ) {
                        OnTrialExpiredNotify();
                    }
                }

                return expired;
            }   
        }

        /// <summary>
        /// FirstRunDate keeps its default of DateTime.MinValue until a first run date is assigned.
        /// </summary>
        public static bool IsFirstRun {
            get {
                return FirstRunDate == DateTime.MinValue;
            }
        }

        /// <summary>
        /// With btw commercial version
        /// </summary>
        public static string MainProductPageText {
            get { return mainProductPageText; }
            set { mainProductPageText = value; }
        }

        /// <summary>
        /// Used to know what URL to use to take the update to
        /// </summary>
        public static string UpdateServerUrl {
            get { return updateServerUrl; }
            set { updateServerUrl = value; }
        }

        /// <summary>
        /// Used to control that the Options are already loaded and Savapi know it also
        /// Set to false once you get the options by the first time
        /// Used by proxy
        /// </summary>
        public static bool OptionsLoaded {
            get { return optionsLoaded; }
            set { optionsLoaded = value; }
        }

        /// <summary>
        /// Returns only whether the pipe is still connected. The engine and option waits may time
        /// out, and the result can still be true.
        /// </summary>
        public static bool CreateProxy(AvServiceProxy.ActionOnOptionsLoaded onOptionsLoaded, Action connectionEstablished, bool restart = false) {

            //Restart proxy if pipe closed
            if ( Proxy != null && ( restart || !Proxy.IsConnected ) ) {
                Proxy.Dispose();
                Proxy = null;
            }

            if( Proxy == null ) {
                proxyEvent = new AutoResetEvent(false);
                Proxy = new AvServiceProxy();
                // This keeps at least one subscriber even when connectionEstablished is null.
                Proxy.ConnectionEstablished += ( ) => { };
                Proxy.ConnectionEstablished += connectionEstablished;
                Proxy.SavapiChangedState += OnSavapiChangedState;
                Proxy.OnOptionsLoad += onOptionsLoaded;
                Proxy.OnOptionsLoad += delegate( string sOptions ) {
                    // Empty or whitespace options are ignored, so the last loaded SettingsString
                    // and Settings stay in place.
                    if(!string.IsNullOrWhiteSpace(sOptions) ) {
                        SettingsString = sOptions;
                        Settings.Load(SettingsString);
                    }
                };

                Proxy.CreateChannel();

                DateTime now2 = DateTime.Now;

                while( !Proxy.IsConnected && Helper.TimeoutNotExpired( now2, 11 ) ) {
                    System.Threading.Thread.Sleep(200);
                }
            }

            DateTime now22 = DateTime.Now;
            // Each GetState call asks the service for its state. The answer arrives through
            // OnSavapiChangedState, which sets EngineInitialized. The loop gives up early if the
            // pipe closes.
            while(!EngineInitialized && Helper.TimeoutNotExpired( now22, 66 ) ) 
            {
                Thread.Sleep(1000);
                if ( !Proxy.IsConnected ) 
                    break;
                Proxy.GetState();
            }
            
            Settings.ReportSettingsLoaded += delegate(bool bReported)
            {
                Logger.AppendLine("Options Loaded -> " + bReported.ToString(), string.Empty, false);
                SettingsLoaded = true;
            };
            Logger.AppendLine("Executing get option." , string.Empty, false);

            Proxy.GetOptions();

            DateTime now3 = DateTime.Now;

            // Waits for the service to report it can start, up to the same timeout, and stops if
            // the pipe closes.
            bool isValid = Proxy.IsValidForStart;
            while( !isValid && Helper.TimeoutNotExpired( now3, 66 ) ) {
                System.Threading.Thread.Sleep(1000);
                if ( !Proxy.IsConnected ) {
                    break;
                }
                isValid = Proxy.IsValidForStart;
            }

            // Once this handler is removed, later state changes no longer touch EngineInitialized,
            // so the flag keeps whatever value the startup gave it.
            Proxy.SavapiChangedState -= OnSavapiChangedState;

            return Proxy.IsConnected;
        }

        public static bool EngineInitialized {
            get { return engineInitialized; }
            set { engineInitialized = value; }
        }

        public static bool SettingsLoaded {
            get { return settingsLoaded; }
            set { settingsLoaded = value; }
        }

        private static void OnSavapiChangedState( SavapiHelper.SavapiState state ) {
            Logger.AppendLine("New Savapi state -> " + state.ToString(), string.Empty, false);
            // Only these three states count as ready. Any other state leaves EngineInitialized as
            // it was and never clears it.
            if ( state == SavapiHelper.SavapiState.Ready || state == SavapiHelper.SavapiState.Updating || state == SavapiHelper.SavapiState.Scanning ) {
                EngineInitialized = true;
            }
        }
    }
}
