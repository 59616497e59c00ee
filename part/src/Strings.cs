/// <summary>
///   A strongly-typed resource class, for looking up localized strings, etc.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
internal sealed class Strings {
  
  private static global::System.Resources.ResourceManager resourceMan;
  
  private static global::System.Globalization.CultureInfo resourceCulture;

  internal Strings() {
  }

  /// <summary>
  /// Created on first call and then reused for every lookup.
  /// </summary>
  internal static global::System.Resources.ResourceManager GetResourceManager() {
    if (resourceMan == null) {
      resourceMan = new global::System.Resources.ResourceManager("part.Strings", typeof(Strings).Assembly);
    }
    return resourceMan;
  }

  internal static global::System.Globalization.CultureInfo GetCulture() {
    return resourceCulture;
  }

  /// <summary>
  /// Applies to every later getter call. Null falls back to the current UI culture.
  /// </summary>
  internal static void SetCulture(global::System.Globalization.CultureInfo value) {
    resourceCulture = value;
  }

  internal static string GetBodyText() {
    return GetResourceManager().GetString("BODY_TEXT", resourceCulture);
  }

  /// <summary>
  /// Reads the resource key "btnCancel". MainForm uses it as the Cancel button caption.
  /// </summary>
  internal static string GetSubtitleText() {
    return GetResourceManager().GetString("btnCancel", resourceCulture);
  }

  internal static string GetWarningText() {
    return GetResourceManager().GetString("menu", resourceCulture);
  }

  internal static string GetCompletionText() {
    return GetResourceManager().GetString("COMPLETION_TEXT", resourceCulture);
  }

  internal static string GetErrorText() {
    return GetResourceManager().GetString("ERROR_TEXT", resourceCulture);
  }

  /// <summary>
  /// Reads the resource key "btnDelete". MainForm uses it as the Delete button caption.
  /// </summary>
  internal static string GetTitleText() {
    return GetResourceManager().GetString("btnDelete", resourceCulture);
  }
}
