namespace Core.com.brilelin.apple
{
    using System;
    using System.ServiceModel;
    using System.Xml;
    using System.Xml.Serialization;

    /// <remarks/>
    [ServiceContract(Namespace = "http://tempuri.org/", ConfigurationName = "ConfigServiceSoap")]
    public interface ConfigServiceSoap
    {
        /// <remarks/>
        [OperationContract(Action = "http://tempuri.org/GetKPADApiURLs", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        XmlNode GetKPADApiURLs(int eventId);
    }

    /// <summary>
    /// The config service, which names the event's feed and service addresses. Its address is the
    /// setting SOLTETOR_CONFIG_URL, else the service's own.
    /// </summary>
    public partial class ConfigService : ClientBase<ConfigServiceSoap>, ConfigServiceSoap
    {
        public const string DefaultUrl = "http://apple.brilelin.com/ConfigService.asmx";

        public ConfigService() :
                base(new BasicHttpBinding(), new EndpointAddress(Environment.GetEnvironmentVariable("SOLTETOR_CONFIG_URL") ?? DefaultUrl))
        {
        }

        public XmlNode GetKPADApiURLs(int eventId)
        {
            return base.Channel.GetKPADApiURLs(eventId);
        }
    }
}
