namespace NorsaBex.Helper
{
  /// <summary>
  /// key status
  /// </summary>
  public enum KeyStatus
  {
    /// <summary>
    /// Values start at 1, so default(KeyStatus), which is 0, matches no member.
    /// </summary>
    Full = 1,
    Demo = 2,
    Released = 3,
    Expired = 4,
    New = 5
  }
}
