/*
 * Validates and activates a license key against the back-office endpoint, and keeps the key and a
 * derived hash in the current user's registry, with files in the application data folder as a
 * fallback. Storage (SaveRegisterKey, SaveRegisterHash) is separate from activation (EnableKey).
 * CheckIfRegistered needs both stored values and recomputes the hash from the key and this
 * computer's id before it asks the server anything. The string-returning OnlineCheckKey overload
 * instead sends an XOR-masked request and checks the reply with a SHA-256 hash. Network failures
 * are retried by loops or recursion, and CheckIfRegistered falls back to an offline record when no
 * definitive server answer arrives.
 */
namespace Bo
{
    using System;
    using System.IO;
    using System.Net;
    using System.Security.Cryptography;
    using System.Text;
    using System.Web;
    using global::Setup;
    using Microsoft.Win32;
    using global::Helper;

    /// <summary>
    /// All members are static and the class has no fields, so all state lives in the registry, the
    /// files or the server.
    /// </summary>
    public class Registration
    {
        /// <summary>
        /// Returns the first reply whose message is not blank, as (message, epoch). A badly
        /// formatted key gives ("Wrong Key Format", -1) without any network call, and six blank
        /// replies in a row give (null, -1).
        /// </summary>
        public static Tuple<string, double> OnlineCheckKey(string key)
        {
            if (!CheckKeyFormat(key))
                return new Tuple<string, double>("Wrong Key Format", -1);

            // i runs from 0 to 5 inclusive, so there are up to six requests; exceptions from
            // RequestKeyStatus are not caught here and end the loop at once.
            for (var i = 0; i <= 5; i++)
            {
                var response = RequestKeyStatus(key);
                if (!string.IsNullOrWhiteSpace(response.Item1))
                {
                    return response;
                }
            }

            return new Tuple<string, double>(null, -1);
        }

        /// <summary>
        /// Accepts only 29-character keys with dashes at positions 5, 11 and 17, e.g.
        /// ABCDE-FGHIJ-KLMNO-PQRSTUVWXYZ (5+1+5+1+5+1+11 characters); other characters are not
        /// checked, and a null key throws.
        /// </summary>
        public static bool CheckKeyFormat(string key)
        {
            if (key.Length != 29) return false;
            if (!ValidKeyDashes(key)) return false;
            return true;
        }

        /// <summary>
        /// Posts the key and the computer id, each masked by Xor and then URL-encoded, and expects
        /// a reply of the form hash##maskedPayload.
        /// </summary>
        private static Tuple<string, double> RequestKeyStatus(string p)
        {
            // Helper.ComputerId is the machine identifier sent as mac and also mixed into the
            // reply hash below.
            var mac = Helper.ComputerId;
            var key = Xor(p);
            var encryptedmac = Xor(mac);
            var dataString = string.Format("CheckKey&LabelId={0}&key={1}&mac={2}", LabelSetup.LabelId, HttpUtility.UrlEncode(key), HttpUtility.UrlEncode(encryptedmac));

            //'Create a request using a URL that can receive a post.
            var request = (HttpWebRequest)WebRequest.Create(LabelSetup.BackofficeLink);
            //'Set the Method property of the request to POST.
            request.Method = "POST";
            //'Create POST data and convert it to a byte array.
            var byteArray = Encoding.ASCII.GetBytes(dataString);
            //'Set the ContentType property of the WebRequest.
            request.ContentType = "application/x-www-form-urlencoded";
            //'Set the ContentLength property of the WebRequest.
            request.ContentLength = byteArray.Length;
            //'Get the request stream.
            using (var dataStream = request.GetRequestStream())
            {
                //'Write the data to the request stream.
                dataStream.Write(byteArray, 0, byteArray.Length);
                dataStream.Close();
                //'Get the response.
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    using (var file = response.GetResponseStream())
                    {
                        if (file != null)
                        {
                            // Open the stream using a StreamReader for easy access.
                            using (var reader = new StreamReader(file, Encoding.Default))
                            {
                                // Read the content.
                                var responseFromServer = reader.ReadToEnd();
                                // The expected reply hash is SHA-256 over the unmasked key
                                // followed by the computer id, as uppercase hex.
                                var serverKey = Sha256encrypt(p, mac);
                                // RemoveEmptyEntries drops empty parts, so a reply with fewer than
                                // two non-empty parts makes results[1] throw
                                // IndexOutOfRangeException, which propagates to the caller.
                                var results = responseFromServer.Split(new[] { "##" }, StringSplitOptions.RemoveEmptyEntries);
                                var serverKeyHash = results[0];
                                // Unmasking with the same Xor pad must give exactly message|epoch;
                                // any other count of '|'-separated parts is reported as an
                                // incorrect response.
                                var retData = Xor(results[1]).Split('|');
                                if (retData.Length != 2)
                                {
                                    return new Tuple<string, double>("Incorrect response from server", -1);
                                }

                                var returnedMessage = retData[0];
                                // The TryParse result is ignored, so a non-numeric epoch leaves
                                // returnedEpoch at 0.
                                double.TryParse(retData[1], out double returnedEpoch);

                                // The comparison ignores case, so lowercase hex from the server
                                // still matches; on a mismatch only the message is replaced and
                                // the parsed epoch is still returned.
                                if (!string.Equals(serverKeyHash, serverKey, StringComparison.CurrentCultureIgnoreCase))
                                {
                                    returnedMessage = "Security ALERT: Banned or wrongly mangled response from the server detected";
                                }

                                return new Tuple<string, double>(returnedMessage, returnedEpoch);
                            }
                        }
                        // A null response stream gives (null, -1), which the public OnlineCheckKey
                        // treats as blank and retries.
                        return new Tuple<string, double>(null, -1);
                    }
                }
            }
        }

        /// <summary>
        /// Checks only positions 5, 11 and 17; CheckKeyFormat calls this after confirming the
        /// length is 29, so all three positions exist.
        /// </summary>
        private static bool ValidKeyDashes(string key)
        {
            for (int i = 0; i < key.Length; i++)
            {
                if (i == 5 || i == 11 || i == 17)
                    if (key[i] != '-') return false;
            }
            return true;
        }

        /// <summary>
        /// The stored hash must equal ByteArrToString(CreateHash(key, computer id)), so a key
        /// copied to another machine fails here before any network call. A definitive server reply
        /// (TRUE or FALSE) is saved offline and returned; otherwise the offline record decides.
        /// </summary>
        public static bool CheckIfRegistered(out string reason)
        {
            var key = RegisteredKey;
            if (key == null)
            {
                reason = "Key not found";
                return false;
            }

            var hash = RegisteredHash;
            if (hash == null)
            {
                reason = "Hash not found";
                return false;
            }

            var mac = Helper.ComputerId;
            // If CreateHash returns null, ByteArrToString throws NullReferenceException while
            // iterating it.
            var computedhash = ByteArrToString(CreateHash(key.ToString(), mac));
            if (!string.Equals((string)hash, computedhash, StringComparison.InvariantCulture))
            {
                reason = string.Format("Trouble Trigger 10005", new object[0]);
                return false;
            }

            // Allows five attempts in total, counting from 0.
            var success = OnlineCheckKey(key.ToString(), 5, 0, out reason, out var ipbanned);
            // ipbanned is set only when the server answered exactly TRUE or FALSE, so this branch
            // means a definitive answer was received.
            if(ipbanned)
            {
                Helper.SaveRegistrationOffline(success);
                return success;
            }

            // Reached when every attempt failed; the online result is discarded and reason keeps
            // the last network error unless it is cleared below.
            success = Helper.TryReadRegistrationOffline();
            if (!success)
            {
                return false;
            }

            reason = string.Empty;
            return true;
        }

        /// <summary>
        /// Retries by recursion: each exception increments tryCount and calls again while tryCount
        /// &lt; tries2. With tries2 = 5, the innermost call reaches tryCount 5 and returns true
        /// with ipbanned false, and every outer call returns that value. Replies other than TRUE or
        /// FALSE throw and count as failures.
        /// </summary>
        private static bool OnlineCheckKey(string p, int tries2, int tryCount, out string reasonOut, out bool ipbanned)
        {
            ipbanned = false;

            var mac = Helper.ComputerId;
            // Unlike RequestKeyStatus, this sends the key and computer id unmasked and without URL
            // encoding.
            var dataString = string.Format("CheckMac&Key={0}&LabelId={1}&Version={2}&mac={3}", p, LabelSetup.LabelId, Helper.ApplicationVersion, mac);
            var request = WebRequest.Create(LabelSetup.BackofficeLink);
            var byteArray = Encoding.UTF8.GetBytes(dataString);
            request.Method = "POST";
            // The 10000 ms timeout applies to getting the request stream and the response.
            request.Timeout = 10000;
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = byteArray.Length;
            try
            {
                using (var dataStream2 = request.GetRequestStream())
                {
                    dataStream2.Write(byteArray, 0, byteArray.Length);
                    using (var response = request.GetResponse())
                    {
                        using (var file = response.GetResponseStream())
                        {
                            StreamReader reader = new StreamReader(file);
                            try
                            {
                                var responseFromServer = reader.ReadToEnd().Trim();
                                if ((responseFromServer == "TRUE") || (responseFromServer == "FALSE"))
                                {
                                    ipbanned = true;
                                }
                                if (responseFromServer == "TRUE")
                                {
                                    reasonOut = string.Empty;
                                    return true;
                                }
                                if (responseFromServer == "FALSE")
                                {
                                    reasonOut = "Invalid key";
                                    return false;
                                }
                                // Thrown inside the try so the outer catch treats an unexpected
                                // body as another failed attempt.
                                throw new Exception(string.Format("Bad Response From Server '{0}'", responseFromServer));
                            }
                            finally
                            {
                                reader.Dispose();
                            }
                        }
                    }
                }
            }
            catch (Exception ex3)
            {
                tryCount++;
                reasonOut = string.Format("Net Avail. Checking Key Failed ({0})", ex3.Message);
                Logger.AppendLine(ex3.Message, "Key Check Failed Exception", true);
                if (tryCount < tries2)
                {
                    // The recursive call overwrites reasonOut and ipbanned, so the caller sees
                    // only the final attempt's values.
                    return OnlineCheckKey(p, tries2, tryCount, out reasonOut, out ipbanned);
                }
            }
            // Reached only after a caught exception that did not recurse; when tries2 is 0 or
            // less, one failure makes tryCount exceed it and false is returned.
            if (tryCount == tries2)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Derives 192 bits (24 bytes) with PasswordDeriveBytes, using the UTF-16 bytes of key as
        /// the password and of mac as the salt, with SHA1 for TripleDES. Any exception yields null.
        /// </summary>
        public static byte[] CreateHash(string key, string mac)
        {
            var arrKey = Encoding.Unicode.GetBytes(key);
            var arrMac = Encoding.Unicode.GetBytes(mac);

            var provider = new TripleDESCryptoServiceProvider();
            try
            {
                var derivedbytes = new PasswordDeriveBytes(arrKey, arrMac);
                provider.Key = derivedbytes.CryptDeriveKey("TripleDES", "SHA1", 192, provider.IV);
                return provider.Key;
            }
            catch
            {
                return null;
            }
            finally
            {
                // Runs on both success and failure, clearing the provider after the key has been
                // read for the return value.
                provider.Clear();
            }
        }

        /// <summary>
        /// Writes the key under HKCU and to a Key file in the application data folder. Both writes
        /// share one try, so a registry failure also skips the file, and the error is only logged.
        /// </summary>
        public static void SaveRegisterKey(string validkey)
        {
            try
            {
                var subKey = Registry.CurrentUser.CreateSubKey(string.Format(@"Software\veltaLor\{0}", LabelSetup.LabelNameNoSpace));
                if (subKey != null)
                {
                    subKey.SetValue("Key", validkey);
                    subKey.Close();
                }
                using (var sw = new StreamWriter(Path.Combine(Helper.AppData, "Key")))
                {
                    sw.Write(validkey);
                }
            }
            catch (Exception ex)
            {
                Logger.AppendLine("Key not saved:" + ex, string.Empty, false);
            }
        }

        /// <summary>
        /// Uses the same two-place storage as SaveRegisterKey, with the value name Hash and a Hash
        /// file.
        /// </summary>
        public static void SaveRegisterHash(string hash)
        {
            try
            {
                var subKey = Registry.CurrentUser.CreateSubKey(string.Format(@"Software\veltaLor\{0}", LabelSetup.LabelNameNoSpace));
                if (subKey != null)
                {
                    subKey.SetValue("Hash", hash);
                    subKey.Close();
                }
                using (StreamWriter sw = new StreamWriter(Path.Combine(Helper.AppData, "Hash")))
                {
                    sw.Write(hash);
                }
            }
            catch (Exception ex)
            {
                Logger.AppendLine("Hash not saved:" + ex, string.Empty, false);
            }
        }

        public static void Xtend()
        {
            object key = RegisteredKey;
            object hash = RegisteredHash;
        }

        /// <summary>
        /// Reads the registry first and the Key file second; returns null when neither exists or
        /// the file cannot be read. The file path always yields a string.
        /// </summary>
        public static object RegisteredKey
        {
            get
            {
                object subKey = Registry.GetValue(string.Format(@"HKEY_CURRENT_USER\Software\veltaLor\{0}", LabelSetup.LabelNameNoSpace), "Key", null);
                if (subKey == null)
                {
                    if (File.Exists(Path.Combine(Helper.AppData, "Key")))
                    {
                        try
                        {
                            using (StreamReader sw = new StreamReader(Path.Combine(Helper.AppData, "Key")))
                            {
                                subKey = sw.ReadToEnd();
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.AppendLine(ex.Message, "Register Key Block Found", true);
                        }
                    }
                }
                return subKey;
            }
        }

        /// <summary>
        /// Mirrors RegisteredKey for the Hash value and the Hash file.
        /// </summary>
        public static object RegisteredHash
        {
            get
            {
                object subKey = Registry.GetValue(string.Format(@"HKEY_CURRENT_USER\Software\veltaLor\{0}", LabelSetup.LabelNameNoSpace), "Hash", null);
                if (subKey == null)
                {
                    if (File.Exists(Path.Combine(Helper.AppData, "Hash")))
                    {
                        try
                        {
                            using (StreamReader sw = new StreamReader(Path.Combine(Helper.AppData, "Hash")))
                            {
                                subKey = sw.ReadToEnd();
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.AppendLine(ex.Message, "Hash Key Block Found", true);
                        }
                    }
                }
                return subKey;
            }
        }

        /// <summary>
        /// Sends the computer id, the derived hash string and the Start and End registry values;
        /// returns true only when the trimmed reply is exactly TRUE. Any exception during the
        /// exchange triggers one retry with secondTry set, and false after that. A null hash throws
        /// before the try and is not retried.
        /// </summary>
        public static bool EnableKey(string key, bool secondTry)
        {
            // set mac from helper
            var mac = Helper.ComputerId;

            // create cd key with our TripleDESCryptoServiceProvider class

            var cdKey = CreateHash(key, mac);

            //  check the cd key is valid
            if (cdKey == null)
            {
                throw new Exception("Wrong Format Key (Required For Registry, Contact Support)");
            }

            // convert the key to a string
            var mac2 = ByteArrToString(cdKey);

            // create a request to our remote server
            var webRequest = WebRequest.Create(LabelSetup.BackofficeLink);

            // Always sent as an empty ref field.
            var referalkey = string.Empty;

            // get the current culture.
            var currentCulture = Helper.MyCultureInfo();

            // Missing Start or End values are sent as -1; non-numeric values make Convert.ToInt32
            // throw, and that exception is not retried.
            var freeDaysInFile = ReadStartValue() ?? -1;
            var freeDaysInFile2 = ReadEndValue() ?? -1;

            // Fields are paired by position: cdkey carries the computer id, pcName the hash string
            // and key the raw key; none of them are URL-encoded.
            var requestString = string.Format("cdkey={0}&pcName={1}&key={2}&LabelId={3}&activateKeyFromBannedMac={4}&unActivate={5}&ref={6}&Version={7}&culture={8}", mac, mac2, key, LabelSetup.LabelId, freeDaysInFile, freeDaysInFile2, referalkey, Helper.ApplicationVersion, currentCulture);

            // convert the request to UFT-8
            var serverEncoding = Encoding.UTF8.GetBytes(requestString);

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

                // get response
                using (var responseStream = webRequest.GetResponse())
                {
                    // retrieve the remote response
                    requestStream = responseStream.GetResponseStream();

                    // open stream using Vreader
                    using (StreamReader reader = new StreamReader(requestStream))
                    {
                        // find about how to retrieve the response
                        var receivedResponse = reader.ReadToEnd().Trim();

                        // clean up
                        requestStream.Close();

                        // Any other reply, including FALSE or error text, gives false without a
                        // retry; only exceptions lead to a retry.
                        return (receivedResponse == "TRUE");
                    }
                }
            }
            catch
            {
                if (!secondTry)
                    return EnableKey(key, true);

                return false;
            }
        }

        /// <summary>
        /// Reads Start from HKCU\Software\{CompanyName}\{LabelName}, a different path from the one
        /// that holds Key and Hash.
        /// </summary>
        private static int? ReadStartValue()
        {
            var value = Registry.GetValue(string.Format(@"HKEY_CURRENT_USER\Software\{0}\{1}", LabelSetup.CompanyName, LabelSetup.LabelName), "Start", null);
            if (value == null)
            {
                return null;
            }
            return Convert.ToInt32(value);
        }

        /// <summary>
        /// Uses the same path as ReadStartValue, for the value End.
        /// </summary>
        private static int? ReadEndValue()
        {
            var value = Registry.GetValue(string.Format(@"HKEY_CURRENT_USER\Software\{0}\{1}", LabelSetup.CompanyName, LabelSetup.LabelName), "End", null);
            if (value == null)
            {
                return null;
            }
            return Convert.ToInt32(value);
        }

        /// <summary>
        /// Posts the stored key and returns the date parsed from the reply in the current culture.
        /// No stored key, an unparseable reply or any network error each give DateTime.MinValue.
        /// </summary>
        public static DateTime ExpirationDate()
        {
            var key = RegisteredKey;
            if (key == null)
            {
                return DateTime.MinValue;
            }
            var webRequest = WebRequest.Create(LabelSetup.BackofficeLink);
            var requestString = string.Format("key={0}&LabelId={1}", key, LabelSetup.LabelId);
            var serverEncoding = Encoding.UTF8.GetBytes(requestString);
            webRequest.Method = "POST";
            webRequest.Timeout = 10000;
            webRequest.ContentType = "application/x-www-form-urlencoded";
            webRequest.ContentLength = serverEncoding.Length;
            try
            {
                var requestStream = webRequest.GetRequestStream();
                requestStream.Write(serverEncoding, 0, serverEncoding.Length);
                using (var responseStream = webRequest.GetResponse())
                {
                    using (requestStream = responseStream.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(requestStream))
                        {
                            var receivedResponse = reader.ReadToEnd().Trim();
                            var expiryDate = DateTime.MinValue;
                            // TryParse sets expiryDate to MinValue on failure, so the initial
                            // assignment only serves as a default.
                            DateTime.TryParse(receivedResponse, out expiryDate);
                            return expiryDate;
                        }
                    }
                }
            }
            catch (Exception ex3)
            {
                Logger.AppendLine(ex3.Message, "Key Check Failed Exception", true);
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// XORs each character with the character at the same index of a fixed pad. Applying it
        /// twice returns the input, which is how RequestKeyStatus unmasks the reply. Input longer
        /// than the pad throws IndexOutOfRangeException.
        /// </summary>
        public static string Xor(string p)
        {
            const string pr = "*~!@#$%^&*~!@#$%^&*H~!@#$%bvSvLPFZYXSDEWSMNSCLNDQYGHFBZFjfHKl;NOQAEB";
            var result = new StringBuilder();

            for (int i = 0; i < p.Length; i++)
                result.Append((char)(p[i] ^ pr[i]));

            return result.ToString();
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of key followed by mac with SHA-256 and returns 64 uppercase hex
        /// characters; the result is a one-way hash, not a ciphertext.
        /// </summary>
        public static string Sha256encrypt(string key, string mac)
        {
            string mix = key + mac;
            var encoding = new UTF8Encoding();
            var sha256Hasher = new SHA256Managed();
            return ByteArrayToHexString(sha256Hasher.ComputeHash(encoding.GetBytes(mix)));
        }

        /// <summary>
        /// Writes two uppercase hex digits per byte, e.g. {10, 255} gives 0AFF.
        /// </summary>
        public static string ByteArrayToHexString(byte[] inputArray)
        {
            var output = new StringBuilder(string.Empty);
            for (int i = 0; i < inputArray.Length; i++)
            {
                output.Append(inputArray[i].ToString("X2"));
            }
            return output.ToString();
        }

        /// <summary>
        /// Joins decimal byte values without separators, e.g. {1, 200, 15} gives 120015;
        /// CheckIfRegistered compares this form with the stored hash.
        /// </summary>
        public static string ByteArrToString(byte[] hash)
        {
            var stringBuilder = new StringBuilder();
            foreach (var b in hash)
            {
                stringBuilder.Append(b);
            }
            return stringBuilder.ToString();
        }
    }
}
