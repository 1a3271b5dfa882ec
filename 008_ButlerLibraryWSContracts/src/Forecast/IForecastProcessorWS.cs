/*
 * Declares the forecast service. Every operation is request-reply, so even the void write waits
 * for the service and can surface faults.
 */
using System.ServiceModel;

namespace Butler.Library.WSContracts.Forecast
{
  [ServiceContract(Namespace = "http://ixmetia.net/Butler/Forecast",
    Name = "Butler.Library.Processors.Forecast.ForecastProcessor")]
  public interface IForecastProcessorWS
  {
    [OperationContract]
    ForecastData GetForecastData();

    [OperationContract]
    void WriteForecastConfigurationAndData(ForecastData newForecastData);

    /// <summary>
    /// Longitude comes before latitude here, so callers must pass the arguments in that order.
    /// </summary>
    [OperationContract]
    ForecastData RefreshForecastDays(double locationLongitude, double locationLatitude);
  }
}
