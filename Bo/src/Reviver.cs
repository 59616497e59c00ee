/*
 * Builds report URLs by appending the computer id, OS, culture, version, detection count and
 * server-supplied registration values to a link, and caches a server-supplied configuration.
 * GetRemoteConfig fetches that configuration into the static _onlineArrangement field, persists it
 * AES-encrypted to a file, falls back to that file when the server fails, and copies its values
 * into the static Written fields. ReportString calls GetRemoteConfig synchronously before reading
 * Written, so each report with a non-empty link makes a network round trip. GetReviverConfig runs
 * the same refresh on a background thread.
 */
namespace Bo
{
    using System;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Threading;
    using System.Web;
    using Helper;
    using AvSrvEngine;
    using Microsoft.VisualBasic.Devices;
    using Newtonsoft.Json;
    using Util.CryptoTools;
    using global::Setup;

    /// <summary>
    /// Each value maps to a short type code in GetReviewCode.
    /// </summary>
    public enum ReviverType
    {
        Purchase,
        PostInstall,
        PostUninstall,
        Support,
        About,
        Home,
        Renew,
        Banner,
        ProductPage,
        Eula,
        PrivacyPolicy,
        UninstallInstructions
    }

    public static class Reviver
    {
        /// <summary>
        /// Holds the latest configuration from the server or the encrypted file, and is null when
        /// neither was available; it is shared with any thread started by GetReviverConfig.
        /// </summary>
        private static OnlineArrangement _onlineArrangement;

        /// <summary>
        /// Path of the AES-encrypted JSON copy that is used when the server cannot be reached.
        /// </summary>
        private static readonly string _onlineArrangementFile =
            Path.Combine(Installation.AppData, "onlinearrangement.txt");

        /// <summary>
        /// Returns the link plus a query string; e.g. for a purchase report, a raw link without '?'
        /// becomes link?type=PUR&amp;ip=... Only the OS name is URL-encoded, and the other values
        /// are inserted as they are. An empty link returns an empty string without any network
        /// call.
        /// </summary>
        public static string ReportString(ReviverType reviverType, string linkRaw)
        {
            // don't do anything if the link is null or empty
            if (string.IsNullOrEmpty(linkRaw)) return string.Empty;

            // retrieve an updated version of the remote configuration.
            GetRemoteConfig();

            // reformat our link
            var link = GetLink(linkRaw);

            // get what kind of review this is, simplified.
            var revType = GetReviewCode(reviverType);

            // get ip address
            var ip = Written.IpAddress;

            // get the computer id
            var mac = GetMacFromRegistry;

            // get the os name
            var osName = HttpUtility.UrlEncode(new ComputerInfo().OSFullName.TrimEnd());

            // get the os version
            var osVersion = new ComputerInfo().OSVersion;

            // get the culture setting
            var culture = Helper.MyCultureInfo();
            
            // The Written values read below are current only because GetRemoteConfig ran first in
            // this method.
            var appVersion = Helper.ApplicationVersionStr;

            // retrieve number of detections
            var history = GetTotalHistory();

            // get activation date
            var activation = Written.ActivationDate;

            // get expiration date
            var expiration = Written.ExpirationDate;

            // history is empty when the history could not be read; activation and expiration are
            // empty when the configuration was missing or reported ERROR.
            return string.Format("{0}type={1}&ip={2}&mac={3}&os={4}&osversion={5}&culture={6}&version={7}&history={8}&activation={9}&expiration={10}", link, revType, ip, mac, osName, osVersion, culture, appVersion, history, activation, expiration);
        }

        public static void OpenReviverUrl(ReviverType reviverType, string linkRaw)
        {
            // get the report string
            var reportString = ReportString(reviverType, linkRaw);
            // An empty report, which comes from an empty raw link, opens nothing.
            if (!string.IsNullOrEmpty(reportString))
                Helper.GotoWeb(reportString);
        }

        /// <summary>
        /// Chooses the separator before the query. It appends '&amp;' when the link ends with the
        /// string from Helper.ReadVarsFromFile, adds nothing when the link already ends with '?',
        /// and otherwise appends '?'. E.g. page becomes page?, and page? stays page?.
        /// </summary>
        public static string GetLink(string linkRaw)
        {
            if (!string.IsNullOrEmpty(linkRaw))
            {
                var localEndVariable = Helper.ReadVarsFromFile();

                if (!string.IsNullOrEmpty(localEndVariable) && linkRaw.EndsWith(localEndVariable))
                    return linkRaw + "&";

                if (linkRaw.EndsWith("?")) return linkRaw;
                return linkRaw + "?";
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the total number of malicious items that have been detected on the host device.
        /// </summary>
        /// <returns></returns>
        private static string GetTotalHistory()
        {
            // get number of threats that are malicious
            try
            {
                // create new history object
                var history = new History(Global.Settings.HistoryDirectory);

                // retrieve the number of total threats
                var totalThreatsFound = history.TotalThreatsFound;

                // return value in string format
                return totalThreatsFound.ToString();
            }
            catch
            {
                // return empty string
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns Helper.ComputerId and reads nothing from the registry; on an exception it logs
        /// and returns an empty string.
        /// </summary>
        public static string GetMacFromRegistry
        {
            get
            {
                var returnVal = string.Empty;
                try
                {
                    return Helper.ComputerId;
                }
                catch (Exception ex)
                {
                    Logger.AppendLine("Get MAC Error:" + ex.Message + ex.StackTrace, string.Empty, false);
                }
                return returnVal;
            }
        }

        /// <summary>
        /// Returns an empty string when no key is stored or the stored value is not a string, since
        /// the failed cast is caught.
        /// </summary>
        public static string GetKeyFromRegister
        {
            get
            {
                try
                {
                    object keyObject = Registration.RegisteredKey;

                    if (keyObject == null)
                        return string.Empty;

                    return (string)keyObject;
                }
                catch
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Order matters: the server result replaces the cached value first, so a failed fetch sets
        /// it to null before the file is tried. A successful fetch overwrites the file, a failed
        /// one loads the file, and if both fail every Written field is emptied.
        /// </summary>
        public static void GetRemoteConfig()
        {
            // save to memory
            SaveToMemory(GetRemoteArrangementFromServer());

            if (GetMemory() != null)
            {
                SaveInFile();
            }
            else
            {
                SaveToMemory(ReadConfigFromFile());
            }

            if (GetMemory() == null)
            {
                // everything needs to be emptied out
                Written.IpAddress = string.Empty;
                Written.Key = string.Empty;
                Written.ActivationDate = string.Empty;
                Written.ExpirationDate = string.Empty;
                Written.Canceled = string.Empty;
                Written.SoftReset = string.Empty;
                Written.CountryCode = string.Empty;
                Written.Batch = string.Empty;
                Written.Mark = string.Empty;
                Written.Duration = string.Empty;
                return;
            }

            // otherwise everything's A-ok
            Written.IpAddress = GetMemory().IpAddress;
            Written.Key = GetMemory().Key;
            Written.Canceled = GetMemory().Canceled;
            Written.SoftReset = GetMemory().SoftReset;
            Written.CountryCode = GetMemory().CountryCode;
            Written.Batch = GetMemory().Batch;
            Written.Mark = GetMemory().Mark;
            Written.Duration = GetMemory().Duration;

            // check for null or empty strings
            Written.ActivationDate = GetMemory().ActivationDate == null ||
                                             GetMemory().ActivationDate == "ERROR"
                ? string.Empty
                : GetMemory().ActivationDate;
            // Null or the literal ERROR for either date is stored as an empty string, so
            // ReportString sends an empty value.
            Written.ExpirationDate = GetMemory().ExpirationDate == null ||
                                             GetMemory().ExpirationDate == "ERROR"
                ? string.Empty
                : GetMemory().ExpirationDate;
        }

        private static void SaveInFile()
        {
            // serialize to a string
            try
            {
                // Serialises the whole arrangement, including JsonSuccess, before encryption;
                // failures are only logged, so the in-memory copy stays usable.
                var file = JsonConvert.SerializeObject(GetMemory());

                // overwrite file
                using (var sw = new StreamWriter(_onlineArrangementFile, false))
                {
                    sw.Write(new Crypto().EncryptStringAes(file));
                }
            }
            catch (Exception ex)
            {
                Logger.AppendLine("LocalConfiguration:" + ex.Message + ex.StackTrace, string.Empty, false);
            }
        }

        /// <summary>
        /// Returns null when the file is missing, cannot be decrypted or cannot be deserialised;
        /// the errors are logged.
        /// </summary>
        private static OnlineArrangement ReadConfigFromFile()
        {
            if (!File.Exists(_onlineArrangementFile))
                return null;

            try
            {
                using (var sr = new StreamReader(_onlineArrangementFile))
                {
                    return JsonConvert.DeserializeObject<OnlineArrangement>(new Crypto().DecryptStringAes(sr.ReadToEnd()));
                }
            }
            catch (Exception ex)
            {
                Logger.AppendLine("Local Configuration File Error:" + ex.Message + ex.StackTrace, string.Empty, false);

                return null;
            }
        }

        private static OnlineArrangement GetMemory()
        {
            return _onlineArrangement;
        }

        private static void SaveToMemory(OnlineArrangement arrangement)
        {
            _onlineArrangement = arrangement;
        }

        /// <summary>
        /// Calls GetServerString at most twice; that method already turns network exceptions into
        /// null. A body that deserialises to null makes the JsonSuccess assignment throw, which is
        /// caught and gives null.
        /// </summary>
        private static OnlineArrangement GetRemoteArrangementFromServer()
        {
            OnlineArrangement onlineArrangementObj;

            try
            {
                // get key and whatnot
                var serverString = GetServerString();

                // if the first one is not found, then try again
                if (serverString == null)
                {
                    serverString = GetServerString();

                    // if not found again, then bail out
                    if (serverString == null)
                        return null;
                }

                onlineArrangementObj = JsonConvert.DeserializeObject<OnlineArrangement>(serverString);
                onlineArrangementObj.JsonSuccess = true;
            }
            catch (Exception ex)
            {
                Logger.AppendLine("No Network Config:" + ex.Message + ex.StackTrace, string.Empty, false);
                return null;
            }

            if (!onlineArrangementObj.JsonSuccess)
                return null;

            return onlineArrangementObj;
        }

        /// <summary>
        /// Posts the LabelId, the computer id and the stored key without URL encoding, and returns
        /// the raw body; any exception is logged and gives null.
        /// </summary>
        private static string GetServerString()
        {
            // create web request object
            var webRequest = WebRequest.Create(LabelSetup.BackofficeLink);

            // retrieve registered key
            var key = GetKeyFromRegister;

            // retrieve computer id
            var mac = Helper.ComputerId;

            // create post data
            var dataString = string.Format("LabelId={0}&mac={1}&key={2}", LabelSetup.LabelId, mac, key);

            //'Create POST data and convert it to a byte array.
            var serverEncoding = Encoding.UTF8.GetBytes(dataString);

            // Create a request using a URL that can receive a post.
            webRequest.Method = "POST";

            // Set the ContentType property of the WebRequest.
            webRequest.ContentType = "application/x-www-form-urlencoded";

            // Set the ContentLength property of the WebRequest.
            webRequest.ContentLength = serverEncoding.Length;
            try
            {
                // Get the request stream.
                var requestStream = webRequest.GetRequestStream();

                // Write the data to the request stream.
                requestStream.Write(serverEncoding, 0, serverEncoding.Length);

                // 'get response
                using (var responseStream = webRequest.GetResponse())
                {
                    // retrieve the remote response
                    using (requestStream = responseStream.GetResponseStream())
                    {
                        // open stream using Vreader
                        using (var reader = new StreamReader(requestStream))
                        {
                            // 'find about how to retrieve the response
                            return reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // log exception
                Logger.AppendLine("No Network Config:" + ex.Message + ex.StackTrace, string.Empty, false);

                return null;
            }
        }

        /// <summary>
        /// Values outside the enum fall to the default PUR, the same code as Purchase.
        /// </summary>
        private static string GetReviewCode(ReviverType reviverType)
        {
            switch (reviverType)
            {
                case ReviverType.PostInstall:
                    return "PSI";
                case ReviverType.PostUninstall:
                    return "PSU";
                case ReviverType.Purchase:
                    return "PUR";
                case ReviverType.Support:
                    return "SUP";
                case ReviverType.About:
                    return "ABT";
                case ReviverType.Home:
                    return "HLP";
                case ReviverType.Renew:
                    return "RNW";
                case ReviverType.Banner:
                    return "BAN";
                case ReviverType.ProductPage:
                    return "PDT";
                case ReviverType.Eula:
                    return "EULA";
                case ReviverType.PrivacyPolicy:
                    return "PRIVACY";
                case ReviverType.UninstallInstructions:
                    return "UNINSTALLINSTRUCTIONS";
                default:
                    return "PUR";
            }
        }

        /// <summary>
        /// Only creating and starting the thread are inside the try; exceptions raised by
        /// GetRemoteConfig on the worker thread are not caught here. IsBackground lets the process
        /// exit without waiting for the refresh.
        /// </summary>
        public static void GetReviverConfig()
        {
            try
            {
                // run along on a thread, so that the application doesn't freeze
                var updateConfiguration = new Thread(GetRemoteConfig) {IsBackground = true};
                updateConfiguration.Start();
            }
            catch (Exception ex)
            {
                Logger.AppendLine("GetReviverConfig:" + ex.Message + ex.StackTrace, string.Empty, false);
            }
        }
    }
}
