namespace ZalroFen {
  /// <summary>
  /// The pages of the ScenePropertiesDialog.
  /// </summary>
  public enum ScenePropertiesDialogPage {
    /// <summary>
    /// The order should follow the dialog's pages.
    /// </summary>
    General,
    Display,
    Tours
  }
}
