namespace ZalroFen {
  /// <summary>
  /// The tabs in the Options dialog.
  /// </summary>
  public enum OptionsTab {
    /// <summary>
    /// The order should follow the tabs of the Options dialog.
    /// </summary>
    Navigation,
    Movies,
    Screenshots
  }
}
