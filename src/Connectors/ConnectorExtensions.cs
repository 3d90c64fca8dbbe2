using System;
using System.Text.RegularExpressions;

namespace Keysight.InstrumentServices.Common.Domain
{
    /// <summary>
    /// Provides extension methods for connectors.
    /// </summary>
    public static class ConnectorExtensions
    {
        /// <summary>
        /// Determines whether the connector is an Andromeda connector.
        /// </summary>
        /// <param name="connector">connector</param>
        /// <returns>true if the connector is an Andromeda connector</returns>
        public static bool IsAndromeda(this Connector connector) => (int)connector.Id > 0 && (int)connector.Id < 100;

        /// <summary>
        /// Determines whether the connector is a CIU connector.
        /// </summary>
        /// <param name="connector">connector</param>
        /// <returns>true if the connector is a CIU connector</returns>
        public static bool IsCiu(this Connector connector) => ((int)connector.Id >= 100 && (int)connector.Id < 200) || connector.Id.ToString().Contains("CIU");

        /// <summary>
        /// Determines whether the connector is a head connector.
        /// </summary>
        /// <param name="connector">connector</param>
        /// <returns>true if the connector is a head connector</returns>
        public static bool IsHead(this Connector connector) => ((int)connector.Id >= 200 && (int)connector.Id < 210) || connector.Id.ToString().Contains("MMW");

        ///<summary>
        ///  Determines whether the connector is a Propsim connector.
        /// </summary>
        ///<param name="connector">connector</param>
        /// <returns>true if the connector is a Propsim connector</returns>
        public static bool IsPropsim(this Connector connector) => Regex.IsMatch(connector.Id.ToString(), "^(RF[1-8])$");
    }

}
