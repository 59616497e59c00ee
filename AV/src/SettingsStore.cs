/*
 * Keeps a small string map of settings in a file under the application data folder, stored as a
 * single AES-encrypted text blob through Crypto. The constructor either writes a new encrypted
 * file built from two formatted lines and returns with the map still empty, or decrypts the whole
 * file and parses it into the map. Each setter updates the map and rewrites the entire file, and
 * an instance reads the file only once, when it is constructed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Helper;
using Util.CryptoTools;

internal sealed class SettingsStore {
  private readonly string settingsFilePath = Path.Combine(Helper.Helper.AppData, StringTable.GetString(679454970));
  private readonly Dictionary<string, string> settings = new Dictionary<string, string>();

  public SettingsStore() {
    var crypto = new Crypto();
    if (!File.Exists(settingsFilePath)) {
      var stringBuilder = new StringBuilder();
      stringBuilder.Append(string.Format(StringTable.GetString(679454953), string.Empty, Environment.NewLine));
      stringBuilder.Append(string.Format(StringTable.GetString(679454917), string.Empty, Environment.NewLine));
      var value = crypto.EncryptStringAes(stringBuilder.ToString());
      using (TextWriter textWriter = new StreamWriter(settingsFilePath)) {
        textWriter.Write(value);
      }

      return;
    }

    string text = string.Empty;
    using (TextReader textReader = new StreamReader(settingsFilePath))
    {
      string encrypted = textReader.ReadToEnd();
      text = crypto.DecryptStringAes(encrypted);
    }
    // The decrypted text is parsed only on this path; a newly created file leaves the map empty
    // until a setter runs.
    Parse(text);
  }

  private void Parse(string content) {
    if (content == null) {
      return;
    }

    // Each line is split at the first '=' only, so a value may itself contain '='.
    // A line without '=' throws, and a repeated key throws from Add.
    foreach (var text in content.Split(new string[] {Environment.NewLine}, StringSplitOptions.RemoveEmptyEntries)) {
      var array = text.Split(new char[] {'='}, 2);
      settings.Add(array[0], array[1]);
    }
  }

  /// <summary>
  /// Returns null when the key is absent, which includes every instance that just created the file.
  /// </summary>
  public string GetFirstSetting() {
    if (settings.ContainsKey(StringTable.GetString(679454783))) {
      return settings[StringTable.GetString(679454783)];
    }
    return null;
  }

  public void SetFirstSetting(string value) {
    settings[StringTable.GetString(679454783)] = value;
    Save();
  }

  public string GetSecondSetting() {
    if (settings.ContainsKey(StringTable.GetString(679454738))) {
      return settings[StringTable.GetString(679454738)];
    }
    return null;
  }

  public void SetSecondSetting(string value) {
    settings[StringTable.GetString(679454738)] = value;
    Save();
  }

  /// <summary>
  /// Rebuilds the text from every entry, not just the one that changed, then encrypts it and
  /// overwrites the file.
  /// </summary>
  void Save() {
    var stringBuilder = new StringBuilder();
    foreach (var keyValuePair in settings) {
      stringBuilder.Append(string.Format(StringTable.GetString(679454727), keyValuePair.Key, keyValuePair.Value, Environment.NewLine));
    }

    using (TextWriter textWriter = new StreamWriter(settingsFilePath, false)) {
      var value = new Crypto().EncryptStringAes(stringBuilder.ToString());
      textWriter.Write(value);
    }
  }
}
