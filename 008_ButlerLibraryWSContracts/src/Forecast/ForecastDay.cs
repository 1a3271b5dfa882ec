/*
 * Extends WSForecastDay with a CustomText field and offers a constructor that builds an instance
 * from a base-class object.
 */
using System.Runtime.Serialization;
using Butler.WSContracts.Forecast;

namespace Butler.Library.WSContracts.Forecast
{
  [DataContract]
  public class ForecastDay : WSForecastDay
  {
    public ForecastDay()
    {
    }

    /// <summary>
    /// Assigns each listed property from the given object one by one. A null argument throws
    /// NullReferenceException on the first read, and CustomText is left null because no value is
    /// assigned to it here.
    /// </summary>
    public ForecastDay(WSForecastDay wsForecastDay)
    {
      AvalancheWarningLevel = wsForecastDay.AvalancheWarningLevel;
      DayFromNow = wsForecastDay.DayFromNow;
      ForecastTime = wsForecastDay.ForecastTime;
      MaxFeelsLikeTemperature = wsForecastDay.MaxFeelsLikeTemperature;
      MaxTemperature = wsForecastDay.MaxTemperature;
      MiddayForecast = wsForecastDay.MiddayForecast;
      MinFeelsLikeTemperature = wsForecastDay.MinFeelsLikeTemperature;
      MinTemperature = wsForecastDay.MinTemperature;
      MorningForecast = wsForecastDay.MorningForecast;
      NightForecast = wsForecastDay.NightForecast;
      PercipitationProbability = wsForecastDay.PercipitationProbability;
      Pollen = wsForecastDay.Pollen;
      RelativeHumidity = wsForecastDay.RelativeHumidity;
      SnowDepth = wsForecastDay.SnowDepth;
      StormWarning = wsForecastDay.StormWarning;
      SunriseTime = wsForecastDay.SunriseTime;
      SunsetTime = wsForecastDay.SunsetTime;
      ThunderProbability = wsForecastDay.ThunderProbability;
      UVIndex = wsForecastDay.UVIndex;
      WeatherCondition = wsForecastDay.WeatherCondition;
      WeatherConditionText = wsForecastDay.WeatherConditionText;
      WindSpeed = wsForecastDay.WindSpeed;
    }

    /// <summary>
    /// Serialized along with the inherited members and set only by callers, never by the copying
    /// constructor.
    /// </summary>
    [DataMember]
    public string CustomText { get; set; }
  }
}
