using System;
using System.IO.Ports;


namespace SybeTia.Core
{
  /// <summary>
  /// this is here because there is no better place at the
  /// moment and I move toward one. 
  /// </summary>
  public struct Tools
  {
    public static int CalculateAge(DateTime birthdate)
    {
      int Result = DateTime.Now.Year - birthdate.Year;

      // The age drops by one until the birthday is reached this year. A Feb 29 birthday counts
      // from Mar 1 in non-leap years.
      if (DateTime.Now.Month < birthdate.Month || (DateTime.Now.Month == birthdate.Month && DateTime.Now.Day < birthdate.Day))
      {
        Result--;
      }

      return Result;
    }
  }
}
