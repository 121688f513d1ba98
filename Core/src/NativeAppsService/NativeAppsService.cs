namespace Core.NativeAppsService
{
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/IXVIDEX_Api")]
    public enum CalendarEventType
    {
        /// <remarks/>
        Session,

        /// <remarks/>
        Presentation,

        /// <remarks/>
        Personal,
    }

    /// <remarks/>
    [ServiceContract(Namespace = "http://tempuri.org/", ConfigurationName = "NativeAppsService.INativeAppsService")]
    public interface INativeAppsService
    {
        /// <remarks/>
        [OperationContract(Action = "http://tempuri.org/INativeAppsService/LogIn", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        long? LogIn(string username, string password);

        /// <remarks/>
        [OperationContract(Action = "http://tempuri.org/INativeAppsService/GetScheduler", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        SchedulerItem[] GetScheduler(string username, string password);
    }

    public partial class NativeAppsServiceClient : ClientBase<INativeAppsService>, INativeAppsService
    {
        public NativeAppsServiceClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public long? LogIn(string username, string password)
        {
            return base.Channel.LogIn(username, password);
        }

        public SchedulerItem[] GetScheduler(string username, string password)
        {
            return base.Channel.GetScheduler(username, password);
        }
    }
}
