/*
 * Declares a weather station service with one request-reply operation that returns the current
 * readings.
 */
using System.ServiceModel;

namespace Butler.Library.Devices
{
  [ServiceContract(Namespace = "http://ixmetia.net/Butler/WeatherStation",
    Name = "Butler.Library.Devices.WeatherStation")]
  public interface IWeatherStationWS
  {
    [OperationContract]
    WeatherData GetData();
  }
}
