using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Helper;

/// <summary>
/// Class helper action methods.
/// </summary>
public static class Bootstrapper
{
    #region Enums
    [Flags]
    private enum LaunchFlags
    {
        LookForUpdates = 1,
        UpgradeFromOldVersion = 2
    }

    private sealed class HashTableBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type[] allowed = new Type[]
            {
                typeof(Dictionary<string, ushort>),
                typeof(KeyValuePair<string, ushort>),
                typeof(KeyValuePair<string, ushort>[]),
                EqualityComparer<string>.Default.GetType()
            };
            foreach (Type type in allowed)
            {
                if (type.FullName == typeName)
                {
                    return type;
                }
            }
            throw new SerializationException("Unexpected type in hash file: " + typeName);
        }
    }
    #endregion

    #region Fields
    private static LaunchFlags lastrunact;

    private static Dictionary<string, ushort> dict_proghash;
    private static readonly string s_programhash = Path.Combine(Setup.Installation.AppData, @"ProgramHash");
    private static readonly string s_lastrunaction = Path.Combine(Setup.Installation.AppData, @"LastRunAction");

    private static bool willupdateinterface;

    private static bool lastupdate;

    private static bool oldupgraded;
    #endregion

    #region Methods
    public static void LoadState()
    {
        ReadLastRunAction();
        string patha = Setup.Installation.AppData + @"UpdateCheck.bin";
        SetOldUpgraded(File.Exists(patha));
        if (IsStateLoaded())
        {
            string[] array = File.ReadAllText(patha).Split(new char[]
            {
				';'
            });
            if (array.Length == 2)
            {
                SetLookUpdate(Convert.ToBoolean(array[0]));
                SetUpdateInterface(Convert.ToBoolean(array[1]));
            }
            try
            {
                File.Delete(patha);
            }
            catch
            {
            }
        }
    }

    public static bool GetSetupPending() => willupdateinterface;

    private static void SetUpdateInterface(bool val) => willupdateinterface = val;

    public static bool GetUpdateAvailable() => lastupdate;

    private static void SetLookUpdate(bool val) => lastupdate = val;

    public static bool IsStateLoaded() => oldupgraded;

    private static void SetOldUpgraded(bool val) => oldupgraded = val;

    public static bool IsRestartRequested()
    {
        return (lastrunact & LaunchFlags.LookForUpdates) == LaunchFlags.LookForUpdates;
    }

    public static bool IsUpdateRequested()
    {
        return (lastrunact & LaunchFlags.UpgradeFromOldVersion) == LaunchFlags.UpgradeFromOldVersion;
    }

    public static bool VerifyHashes()
    {
        return VerifyFileHashes();
    }

    public static void ResetFlags()
    {
        lastrunact = 0;
        WriteLastRunAction();
    }

    public static void ReportException(Exception ex)
    {
        string report = BuildExceptionString(ex);
        string reportId = Guid.NewGuid().ToString(StringTable.aip(679454785));
        new Bo.AdditionalStats(default(Bo.AdditionalStats.WhatStats), Helper.Global.IsRegistered, report, reportId).Send(false);
    }

    public static void EncryptFile(string path)
    {
        byte[] hash = SHA256.Create().ComputeHash(Encoding.Unicode.GetBytes(path));
        string folder = Setup.Installation.AppData + StringTable.aip(679454793);
        if (!Directory.Exists(folder))
        {
            Directory.CreateDirectory(folder);
        }
        string target = Path.Combine(folder, ByteArrayToString(hash));
        using (FileStream source = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
        {
            using (FileStream destination = new FileStream(target, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
            {
                byte[] buffer = new byte[1024];
                int count;
                while ((count = source.Read(buffer, 0, buffer.Length)) > 0)
                {
                    for (int i = 0; i < buffer.Length; i++)
                    {
                        buffer[i] ^= 51;
                    }
                    destination.Write(buffer, 0, count);
                }
            }
        }
    }

    public static void DecryptFile(string path)
    {
        byte[] hash = SHA256.Create().ComputeHash(Encoding.Unicode.GetBytes(path));
        string stored = Setup.Installation.AppData + StringTable.aip(679455671) + ByteArrayToString(hash);
        if (!File.Exists(stored))
        {
            throw new InvalidOperationException(StringTable.aip(679455652) + stored);
        }
        using (FileStream source = new FileStream(stored, FileMode.Open, FileAccess.Read, FileShare.Read))
        {
            using (FileStream destination = new FileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
            {
                byte[] buffer = new byte[1024];
                int count;
                while ((count = source.Read(buffer, 0, buffer.Length)) > 0)
                {
                    for (int i = 0; i < buffer.Length; i++)
                    {
                        buffer[i] ^= 51;
                    }
                    destination.Write(buffer, 0, count);
                }
            }
        }
    }

    public static void RestartApplication()
    {
        SetLastRunAction(LaunchFlags.LookForUpdates);
        Application.Exit();
        Process.Start(Application.ExecutablePath, Environment.CommandLine);
    }

    public static void RunUpdater()
    {
        SetLastRunAction(LaunchFlags.UpgradeFromOldVersion);
        Process.Start("change center", "-upgraded");
    }

    private static string ByteArrayToString(byte[] Hash)
    {
        StringBuilder stringBuilder = new StringBuilder(Hash.Length * 2);
        byte[] array = Hash;
        foreach (byte b in array)
        {
            stringBuilder.AppendFormat(StringTable.aip(679455715), b);
        }
        return stringBuilder.ToString();
    }

    public static bool VerifyFileHashes()
    {
        BinaryFormatter binaryFormatter = new BinaryFormatter();
        binaryFormatter.Binder = new HashTableBinder();
        using (FileStream fileStream = File.OpenRead(s_programhash))
        {
            dict_proghash = (Dictionary<string, ushort>)binaryFormatter.Deserialize(fileStream);
        }
        string[] files = Directory.GetFiles(Setup.Installation.ProgramPath);
        if (files.Length != dict_proghash.Count)
        {
            return false;
        }
        foreach (string text in files)
        {
            ushort num = Crc16.ComputeCrc16(File.ReadAllBytes(text));
            ushort value;
            if (dict_proghash.TryGetValue(text, out value))
            {
                if (value != num)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        return true;
    }

    private static void SetLastRunAction(LaunchFlags action)
    {
        lastrunact |= action;
        WriteLastRunAction();
    }

    private static void HashCurrentInstall()
    {
        string[] array = Directory.GetFiles(Setup.Installation.ProgramPath);
        dict_proghash = new Dictionary<string, ushort>(array.Length);
        foreach (string text in array)
        {
            ushort value = Crc16.ComputeCrc16(File.ReadAllBytes(text));
            dict_proghash.Add(text, value);
        }
        BinaryFormatter binaryFormatter = new BinaryFormatter();
        using (FileStream fileStream = File.OpenWrite(s_programhash))
        {
            binaryFormatter.Serialize(fileStream, dict_proghash);
        }
    }

    private static void WriteLastRunAction()
    {
        File.WriteAllBytes(s_lastrunaction, BitConverter.GetBytes((int)lastrunact));
    }

    private static void ReadLastRunAction()
    {
        if (!File.Exists(s_lastrunaction))
        {
            lastrunact = 0;
        }
        else
        {
            lastrunact = (LaunchFlags)BitConverter.ToInt32(File.ReadAllBytes(s_lastrunaction), 0);
        }
    }

    private static void CopyStream(Stream Source, Stream Target)
    {
        byte[] array = new byte[4096];
        int count;
        while ((count = Source.Read(array, 0, 4096)) > 0)
        {
            Target.Write(array, 0, count);
        }
    }

    private static string BuildExceptionString(Exception ex)
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.AppendLine(string.Format("Version=v{0}", Helper.Helper.ApplicationVersionStr));
        stringBuilder.AppendLine(string.Format("Culture={0}", Application.CurrentCulture.ToString()));
        try
        {
            stringBuilder.AppendLine(string.Format("MyCulture={0}", Helper.Helper.MyCultureInfo()));
        }
        catch
        {
            stringBuilder.AppendLine(string.Format("MyCulture={0}", "None"));
        }
        stringBuilder.AppendLine(string.Format("Path={0}", Application.ExecutablePath));
        stringBuilder.AppendLine(string.Format("Process={0}", Process.GetCurrentProcess().ToString()));
        stringBuilder.AppendLine(string.Format("Admin={0}", Helper.Helper.IsAdmin));
        stringBuilder.AppendLine(string.Format("CLR={0}", Environment.Version));
        Exception innerException = ex.InnerException;
        int num = 0;
        while (innerException != null)
        {
            stringBuilder.AppendLine();
            stringBuilder.AppendLine(string.Format("Inner Exception #{0}, type: {1}", num, innerException.GetType()));
            PropertyInfo[] properties = innerException.GetType().GetProperties();
            foreach (PropertyInfo propertyInfo in properties)
            {
                string arg = string.Format("{0} ({1})", propertyInfo.Name, num);
                string text = string.Format("{0}", propertyInfo.GetValue(innerException, null));
                if (propertyInfo.Name != "InnerException" && propertyInfo.Name != "StackTrace" &&
                    !string.IsNullOrEmpty(propertyInfo.Name) && !string.IsNullOrEmpty(text))
                {
                    stringBuilder.AppendLine(string.Format("- {0}: {1}", arg, text));
                }
            }
            if (innerException.Data != null)
            {
                foreach (DictionaryEntry dictionaryEntry in innerException.Data)
                {
                    stringBuilder.AppendLine(string.Format("{0}: - Extra Info: {1} -- {2}", num, dictionaryEntry.Key,
                                                        dictionaryEntry.Value));
                }
            }
            innerException = innerException.InnerException;
            num++;
        }
        stringBuilder.AppendLine("Message: " + ex.Message);
        if (!string.IsNullOrEmpty(ex.StackTrace))
        {
            stringBuilder.AppendLine();
            stringBuilder.AppendLine("Stack Trace:");
            stringBuilder.AppendLine(ex.StackTrace);
        }
        return stringBuilder.ToString();
    }
    #endregion
}
