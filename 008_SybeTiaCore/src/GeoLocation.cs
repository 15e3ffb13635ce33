using System;
using System.Globalization;
using System.Xml.Serialization;

namespace SybeTia.Core
{
  /// <summary>
  /// Stores the current latitute and longitude of the device
  /// we operate on.
  /// 
  /// This class has the idea of "invalid" built in that
  /// might be a bit confusing at first glance.
  /// </summary>
  public class GeoLocation
  {
    /// <summary>
    /// A default instance has Valid false and both coordinates at 0.
    /// </summary>
    public double Latitude;
    public double Longitude;

    /// <summary>
    /// The estimated accuracy in meters
    /// This is only provided by the GPRMC
    /// sentence if GPS hardware does 
    /// differental corrections
    /// </summary>
    public double? Accuracy;


    /// <summary>
    /// Any GeoLocation instance is invalid until set valid
    /// </summary>
    public bool Valid;

    /// <summary>
    /// Create an empty GeoLocation that is always invalid.
    /// </summary>
    public GeoLocation()
    {
    }

    /// <summary>
    /// Create a GeoLocation that is valid
    /// with the given parameters and
    /// accuracy = 0 (i.e. perfect)
    /// </summary>
    public GeoLocation(double latitude, double longitude)
    {
      Latitude = latitude;
      Longitude = longitude;
      // This constructor reports perfect accuracy, while the three-argument one may leave Accuracy
      // null.
      Accuracy = 0.0;
      Valid = true;
    }

    /// <summary>
    /// Create a GeoLocation that is valid
    /// with the given parameters
    /// </summary>
    public GeoLocation(double latitude, double longitude, double? accuracy)
    {
      Latitude = latitude;
      Longitude = longitude;
      Accuracy = accuracy;
      Valid = true;
    }

    /// <summary>
    /// the culture used to parse the numbers of a location
    /// </summary>
    public static CultureInfo CultureInfo = new CultureInfo("en-US");

    /// <summary>
    /// checks whether the given string can be parsed into a GeoLocation.
    /// </summary>
    /// <param name="source"></param>
    /// <returns></returns>
    public static bool TryParse(string source)
    {
      if (string.IsNullOrEmpty(source)) { return false; }

      // Example: 38°54'17"N,77°2'10"W splits into exactly 8 tokens: 38, 54, 17, N, 77, 2, 10, W.
      // An extra separator changes the count and fails the check.
      string[] Token = source.Split(new char[] { ',', '"', '\'', '\u00B0' });

      // wrong number of tokens for a full geolocation
      if (Token.Length != 8) { return false; }
      double value;

      // is not a valid set of location numbers
      if (!double.TryParse(Token[0], NumberStyles.Any, CultureInfo, out value) ||
          !double.TryParse(Token[1], NumberStyles.Any, CultureInfo, out value) ||
          !double.TryParse(Token[2], NumberStyles.Any, CultureInfo, out value) ||
          !double.TryParse(Token[4], NumberStyles.Any, CultureInfo, out value) ||
          !double.TryParse(Token[5], NumberStyles.Any, CultureInfo, out value) ||
          !double.TryParse(Token[6], NumberStyles.Any, CultureInfo, out value))
      {
        return false;
      }

      // invalid direction
      if (Token[3].Length != 1 || Token[7].Length != 1) { return false; }

      // invalid direction
      if (Token[3].ToUpper() != "S" && Token[3].ToUpper() != "N") { return false; }

      // invalid direction
      if (Token[7].ToUpper() != "E" && Token[7].ToUpper() != "W") { return false; }

      return true;
    }

    /// <summary>
    /// Attempts to parse the given string into
    /// a GeoLocation assuming the given format:
    /// 
    ///   ddd°mm'ss"N,ddd°mm'ss"W
    ///   
    /// throws an ArgumentException if source is invalid.
    /// </summary>
    /// <param name="source"></param>
    /// <returns></returns>
    public static GeoLocation Parse(string source)
    {
      if (!TryParse(source))
      {
        throw new ArgumentException("source");
      }

      GeoLocation result = new GeoLocation();
      string[] Token = source.Split(new char[] { ',', '"', '\'', '\u00B0' });

      // The hemisphere sign applies to the whole sum, so degrees are expected unsigned. Minutes
      // and seconds are not range-checked. Example: 38°54'17"N gives 38 + 0.9 + 0.004722 =
      // 38.904722.
      result.Latitude = double.Parse(Token[0], NumberStyles.Any, CultureInfo) + (double.Parse(Token[1], NumberStyles.Any, CultureInfo) / 60) + (double.Parse(Token[2], NumberStyles.Any, CultureInfo) / 60 / 60);
      if (Token[3].ToUpper() == "S") { result.Latitude *= -1; }

      result.Longitude = double.Parse(Token[4], NumberStyles.Any, CultureInfo) + (double.Parse(Token[5], NumberStyles.Any, CultureInfo) / 60) + (double.Parse(Token[6], NumberStyles.Any, CultureInfo) / 60 / 60);
      if (Token[7].ToUpper() == "W") { result.Longitude *= -1; }

      // Valid is set only after both coordinates parsed.
      result.Valid = true;
      return result;
    }

  }
}
