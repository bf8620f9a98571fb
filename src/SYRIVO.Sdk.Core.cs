namespace SYRIVO.Sdk.Core {
    using System;
    using System.Collections.ObjectModel;
    using System.Configuration;
    using System.Web.Services.Protocols;


    public static class Configuration
    {

        /// <summary>
        /// Returns the address of the named service: the base address of the library's settings
        /// (SYRIVO.Sdk.InboundCallFlowCapability.dll.config, beside the library) followed by the service's name.
        /// </summary>
        /// <param name="serviceName">The name of the service.</param>
        /// <returns>The address of the service.</returns>
        public static string resolveServiceEndpoint(string serviceName)
        {
            System.Configuration.Configuration settings = ConfigurationManager.OpenExeConfiguration(typeof(Configuration).Assembly.Location);
            return settings.AppSettings.Settings["ServiceBaseAddress"].Value + serviceName;
        }
    }

    public class ExceptionResolver
    {

        private static readonly ExceptionResolver instance = new ExceptionResolver();

        /// <summary>
        /// Gets the ExceptionResolver.
        /// </summary>
        public static ExceptionResolver Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Turns a fault of the service into the exception that the caller gets.
        /// </summary>
        /// <param name="ex">The fault of the service.</param>
        /// <returns>An ArgumentException when the service refused the caller's input, else an InvalidOperationException.</returns>
        public Exception DeriveException(SoapException ex)
        {
            if (ex.Code == SoapException.ClientFaultCode)
            {
                return new ArgumentException(ex.Message, ex);
            }
            return new InvalidOperationException(ex.Message, ex);
        }
    }

    public static class ParameterValidation
    {

        /// <summary>
        /// Refuses a null or empty value.
        /// </summary>
        public static void Validate(string name, string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(name);
            }
            if (value.Length == 0)
            {
                throw new ArgumentException("The value must not be empty.", name);
            }
        }

        /// <summary>
        /// Refuses a time window of less than one minute.
        /// </summary>
        public static void Validate(string name, int value)
        {
            if (value < 1)
            {
                throw new ArgumentOutOfRangeException(name, value, "The time window must be at least one minute.");
            }
        }

        /// <summary>
        /// Refuses a null collection, and checks each element as Validate does.
        /// </summary>
        public static void ValidateCollectionAndElements(string name, Collection<string> values)
        {
            if (values == null)
            {
                throw new ArgumentNullException(name);
            }
            foreach (string value in values)
            {
                Validate(name, value);
            }
        }
    }
}
