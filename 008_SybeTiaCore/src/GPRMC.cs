using System;

namespace SybeTia.Core
{
  /// <summary>
  /// This controller wraps up the functionality of 
  /// parsing a GPRMC sentence from a GPS stream.
  /// </summary>
  public class GPRMC
  {
    public DateTime? Time;
    public double? Latitude;
    public double? Longitude;
    public double? Speed;
    public double? Course;
    public bool HasSatelliteFix =false;
    public bool Corrupted = false;

    /// <summary>
    /// Resets the internal variables of this class
    /// to a known start state.
    /// </summary>
    public void Reset()
    {
      Time = null;
      Latitude = null;
      Longitude = null;
      Speed = null;
      Course = null;
      HasSatelliteFix = false;
    }

    /// <summary>
    /// Parses the given GPRMC sentence and stores
    /// the data it contains (i.e. Speed, etc) in the
    /// member variables of this instance.
    /// </summary>
    /// <param name="sentence"></param>
    /// <returns>true if this method detected a 
    /// sentence that contained valid GPS data, false otherwise.
    /// </returns>
    public bool Parse(string sentence)
    {
      // Clear old values first so a field missing from this sentence cannot keep its value from an
      // earlier sentence. Corrupted is not touched by Reset; it is reassigned on every call below.
      Reset();

      NmeaInterpreter interpreter = new NmeaInterpreter();
      // The result of this check only sets Corrupted; the sentence is still passed to the
      // interpreter below, and the return value comes from that call.
      Corrupted = !(interpreter.IsValid(sentence));

      // Handlers go on a new local interpreter each call, so they never pile up across calls, and
      // they must be attached before Parse so its events land in this instance.
      interpreter.DecimalPositionReceived += DecimalPositionReceived;
      interpreter.TimeReceived += TimeReceived;
      interpreter.CourseReceived += CourseReceived;
      interpreter.SpeedReceived += SpeedReceived;
      interpreter.FixLost += FixLost;
      interpreter.FixObtained += FixObtained;

      return interpreter.Parse(sentence);
    }

    /// <summary>
    /// We have an position change.  Save the latitude
    /// and longitude in the member variables.
    /// </summary>
    /// <param name="latitude"></param>
    /// <param name="longitude"></param>
    private void DecimalPositionReceived(double latitude, double longitude)
    {
      Latitude = latitude;
      Longitude = longitude;
    }

    /// <summary>
    /// Saves the time from the scentence in the
    /// member variable Time.
    /// </summary>
    /// <param name="satelliteTime"></param>
    private void TimeReceived(DateTime satelliteTime)
    {
      Time = satelliteTime; 
    }

    /// <summary>
    /// Saves the course from the scentence in the
    /// member variable Course.
    /// </summary>
    /// <param name="course"></param>
    private void CourseReceived(double course)
    {
      Course = course;
    }

    /// <summary>
    /// Saves the speed from the scentence in the
    /// member variable Speed.
    /// </summary>
    /// <param name="speed"></param>
    private void SpeedReceived(double speed)
    {
      Speed = speed;
    }

    /// <summary>
    /// we don't have enough satellites to fix 
    /// a location so clear tracking variables
    /// that hold a zero value so that
    /// we don't report incompatible data.
    /// </summary>
    private void FixLost()
    {
      // Only readings equal to exactly 0 are cleared; nonzero values stay even without a fix. The
      // null check keeps an unset value unset.
      if (Latitude == default(double) && Latitude != null) { Latitude = null; }
      if (Longitude == default(double) && Longitude != null) { Longitude = null; }
      if (Course == default(double) && Course != null) { Course = null; }
      if (Speed == default(double) && Speed != null) { Speed = null; }
    }

    /// <summary>
    /// we have enough satellites to obatain a fix, so record the fix in our 
    /// internal tracking variable.
    /// </summary>
    private void FixObtained()
    {
      HasSatelliteFix = true;
    }
	
		/// <summary>   
		/// This method returns the degree/minute/second 
		/// equivalent from a decimal coordinate   
		/// </summary>   
		/// <param name="coordinate">Coordinate to convert to DMS</param>   
		/// <param name="latlon">Is this a Latitude or Longitude</param>   
		/// <returns>DMS equivalent</returns>   
		public static string DDtoDMS(double coordinate, CoordinateType latlon)   
		{   
				// A NaN coordinate yields an empty string, not an exception.
				string dms = string.Empty;

				// check for blank coordinates first
				if(Double.IsNaN(coordinate))
				{
					return dms;
				}     

				// A CoordinateType other than Latitude or Longitude skips the range check and
				// later gets no N/S/E/W suffix.
				switch (latlon)   
				{   
					case CoordinateType.Latitude:
						// throw an error if this is an invalid latitude
						if (coordinate > 90 || coordinate < -90)   
							throw new ArgumentOutOfRangeException("coordinate", "Latitudes fall between -90 (South Pole) and +90 (North Pole)");
						break;

					case CoordinateType.Longitude:
						// throw an error if this is an invalid lonitude
						if (coordinate > 180 || coordinate < -180)   
							throw new ArgumentOutOfRangeException("coordinate", "Longitudes cannot be greater than +180 or less than -180 (International Date Line)"); 
						break;
					default:
						break;
				}

				// check if the coordinate is negative
				bool isNegative = (coordinate < 0);
				// The sign is shown only as the hemisphere letter, so the parts are computed on
				// the absolute value.
				coordinate = Math.Abs(coordinate);

				// extract the decimal part
				double decimalPart = Math.Floor(coordinate);
				// extract the minutes 
				coordinate -= decimalPart;
				coordinate = coordinate * 60;
				double minutesPart = Math.Floor(coordinate);

				// extract the seconds
				coordinate -= minutesPart;
				coordinate = coordinate * 60;
				// Seconds are rounded to whole numbers. Example: 38.904744 gives 38, then 0.904744
				// * 60 = 54.28 gives 54 minutes, then 0.28464 * 60 = 17.08 rounds to 17, so the
				// result is 38°54'17"N.
				double secondsPart = Math.Round(coordinate);

				// carry over when rounding reaches a full minute
				if (secondsPart >= 60)
				{
					// Rounding can produce 60 seconds. Example: 10.9999 gives 59 minutes and 59.64
					// seconds, which rounds to 60 and carries to 11°00'00".
					secondsPart -= 60;
					minutesPart++;
					if (minutesPart >= 60)
					{
						minutesPart -= 60;
						decimalPart++;
					}
				}

				// pad with zeros for numbers less than 10
				char padChar = '0';
				char.TryParse("0", out padChar);
				// Minutes and seconds are padded to two digits; degrees are not, e.g. 5°03'07".
				string paddedSeconds = secondsPart.ToString().PadLeft(2, padChar);
				string paddedMinutes = minutesPart.ToString().PadLeft(2, padChar);
				string stringDecimalPart = decimalPart.ToString();
				dms = string.Format("{0}°{1}'{2}\"", stringDecimalPart, paddedMinutes, paddedSeconds);

				// add either N, S, E, W directional suffix
				switch (latlon)   
				{   
					case CoordinateType.Longitude:
						dms = dms + (isNegative ? "W" : "E");
						break;
					case CoordinateType.Latitude:
						dms = dms + (isNegative ? "S" : "N");
						break;
					default:
						break;
				}

				return dms;
		}

		/// <summary>
		/// Converts a latitude or longitude value in "degrees, minutes, seconds" format (e.g. 38 54 17.08 N) to 
		/// a decimal (e.g. 38.904744)
		/// </summary>
		/// <param name="input">Degrees, Minutes, Seconds string to convert</param>
		/// <returns>Decimal degrees, negative for S and W, rounded to 6 places</returns>
		public static double DegreeToDecimal(string input)
		{
			double degrees = 0.0;
			double minuteDecimal = 0.0;
			double secondsDecimal = 0.0;
			// Expects space-separated "D M S.s X" with the hemisphere letter as the last
			// character. Empty input makes Substring throw.
			string southWestLetter = input.Substring(input.Length - 1, 1);

			string degreeFlag = "";
			if (southWestLetter.ToUpper() == "S" || southWestLetter.ToUpper() == "W")
			{
				degreeFlag = "-";
			}

			// get the DMS values
			string[] arryMinSeconds = input.Split(' ');

			minuteDecimal = Convert.ToDouble(arryMinSeconds[1]);
			// The seconds keep their fraction, with "." as the decimal point in any culture. For
			// "38 54 17.08 N": 38 + 54/60 + 17.08/3600 = 38.904744.
			secondsDecimal = Convert.ToDouble(arryMinSeconds[2], System.Globalization.CultureInfo.InvariantCulture);
			degrees = Convert.ToDouble(arryMinSeconds[0]);

			// minutes are 1/60th of a degree
			minuteDecimal = minuteDecimal / 60;

			// seconds are 1/3600th of a degree
			secondsDecimal = secondsDecimal / 3600;

			// add the decimal value for each portion of the degree.
			degrees = degrees + minuteDecimal + secondsDecimal;
			if (!string.IsNullOrEmpty(degreeFlag))
			{
				degrees = degrees * -1;
			}

			// truncate to the 6th decimal place
			degrees = Math.Round(degrees, 6);

			// convert to a string value.
			string DegreesString = Convert.ToString(degrees);
			string decimalfomat = String.Format("{0:0.000000}", degrees);
			return degrees;
		}

  }

}
