namespace Cobra.Db.Creator.CobraReportServiceReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CobraReportServiceReference.CobraReportSoap")]
    public interface CobraReportSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReportList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ReportBrowserDataSet ReportList(string LicId, int ADbVersion, string AProgramVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetReportVersion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ReportBrowserDataSet GetReportVersion(string LicId, int AReportId, int AVersion);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class CobraReportSoapClient : System.ServiceModel.ClientBase<CobraReportSoap>, CobraReportSoap {
        
        public CobraReportSoapClient() {}
        
        public CobraReportSoapClient(string endpointConfigurationName) : base(endpointConfigurationName) {}
        
        public CobraReportSoapClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress) {}
        
        public CobraReportSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress) {}
        
        public CobraReportSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress) {}

        public ReportBrowserDataSet ReportList(string LicId, int ADbVersion, string AProgramVersion) {
            return base.Channel.ReportList(LicId, ADbVersion, AProgramVersion);
        }
        
        public ReportBrowserDataSet GetReportVersion(string LicId, int AReportId, int AVersion) {
            return base.Channel.GetReportVersion(LicId, AReportId, AVersion);
        }
    }
}
