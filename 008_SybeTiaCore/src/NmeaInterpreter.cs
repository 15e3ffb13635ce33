using System;
using System.Globalization;

namespace SybeTia.Core
{
  /// <summary>
  /// Checks NMEA 0183 sentences and raises an event for each value a $GPRMC sentence holds.
  /// </summary>
  public class NmeaInterpreter
  {
    public event Action<double, double> DecimalPositionReceived;
    public event Action<DateTime> TimeReceived;
    public event Action<double> CourseReceived;
    public event Action<double> SpeedReceived;
    public event Action FixObtained;
    public event Action FixLost;

    /// <summary>
    /// True when the sentence starts with '$' and the two hex digits after '*' equal the XOR of
    /// the characters between them.
    /// </summary>
    public bool IsValid(string sentence)
    {
      int star = sentence != null && sentence.StartsWith("$") ? sentence.IndexOf('*') : -1;
      if (star < 0 || sentence.Length < star + 3) { return false; }
      int sum = 0;
      for (int i = 1; i < star; i++) { sum ^= sentence[i]; }
      return string.Equals(sentence.Substring(star + 1, 2), sum.ToString("X2"), StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Raises the events of a valid $GPRMC sentence (speed in knots, as sent); the fix events
    /// come last. Returns true only when the receiver reports valid data (status A).
    /// </summary>
    public bool Parse(string sentence)
    {
      if (!IsValid(sentence)) { return false; }
      string[] w = sentence.Substring(0, sentence.IndexOf('*')).Split(',');
      if (w[0] != "$GPRMC" || w.Length < 10) { return false; }

      CultureInfo ci = CultureInfo.InvariantCulture;
      double value;
      DateTime time;
      if (w[3] != "" && w[5] != "" && DecimalPositionReceived != null)
      {
        DecimalPositionReceived(ToDecimalDegrees(w[3], w[4] == "S"), ToDecimalDegrees(w[5], w[6] == "W"));
      }
      if (TimeReceived != null && DateTime.TryParseExact(w[9] + w[1], new[] { "ddMMyyHHmmss", "ddMMyyHHmmss.FFF" }, ci, DateTimeStyles.None, out time))
      {
        TimeReceived(time);
      }
      if (SpeedReceived != null && double.TryParse(w[7], NumberStyles.Float, ci, out value)) { SpeedReceived(value); }
      if (CourseReceived != null && double.TryParse(w[8], NumberStyles.Float, ci, out value)) { CourseReceived(value); }

      bool fix = w[2] == "A";
      Action fixEvent = fix ? FixObtained : FixLost;
      if (fixEvent != null) { fixEvent(); }
      return fix;
    }

    /// <summary>
    /// (d)ddmm.mmm to decimal degrees, e.g. 4807.038 gives 48.1173.
    /// </summary>
    private static double ToDecimalDegrees(string value, bool negative)
    {
      double v = double.Parse(value, CultureInfo.InvariantCulture);
      double degrees = Math.Floor(v / 100);
      degrees += (v - degrees * 100) / 60;
      return negative ? -degrees : degrees;
    }
  }
}
