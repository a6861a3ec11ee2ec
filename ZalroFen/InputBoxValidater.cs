namespace ZalroFen {
  /// <summary>
  /// Represents the method that validates a value entered in an input box.
  /// </summary>
  /// <param name="value">The value returned by the InputBox function if the user presses the OK button, an empty string if the Cancel button is pressed.</param>
  public delegate bool InputBoxValidater(string value);
}
