#pragma warning disable 1591

namespace SYRIVO.Sdk.InboundCallFlowCapability {
    using System;
    using System.Collections.ObjectModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using SYRIVO.Sdk.Core;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="InboundCallFlowSoapBinding", Namespace="http://sdk.example/2008/04/InboundCallFlow")]
    public class InboundCallFlowService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private addInboundCallMappingCompletedEventHandler addInboundCallMappingCompletedHandler;
        
        private System.Threading.SendOrPostCallback addInboundCallMappingOperationCompleted;
        
        private listInboundCallMappingsCompletedEventHandler listInboundCallMappingsCompletedHandler;
        
        private System.Threading.SendOrPostCallback listInboundCallMappingsOperationCompleted;
        
        private removeInboundCallMappingCompletedEventHandler removeInboundCallMappingCompletedHandler;
        
        private System.Threading.SendOrPostCallback removeInboundCallMappingOperationCompleted;
        
        private getCallFlowInformationsCompletedEventHandler getCallFlowInformationsCompletedHandler;
        
        private System.Threading.SendOrPostCallback getCallFlowInformationsOperationCompleted;

        public InboundCallFlowService() {
            this.Url = Configuration.resolveServiceEndpoint("InboundCallFlow");
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
            }
        }
        
        public event addInboundCallMappingCompletedEventHandler addInboundCallMappingCompleted {
            add {
                this.addInboundCallMappingCompletedHandler += value;
            }
            remove {
                this.addInboundCallMappingCompletedHandler -= value;
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://sdk.example/2008/04/InboundCallFlow#addInboundCallMapping", RequestNamespace="http://sdk.example/2008/04/InboundCallFlow", ResponseNamespace="http://sdk.example/2008/04/InboundCallFlow", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("status")]
        public string addInboundCallMapping(string destinationUri, string name) {
            object[] results;
            try { 
            results = Invoke("addInboundCallMapping", new object[] {
                        destinationUri,
                        name});
             } catch(SoapException ex){
			  throw SYRIVO.Sdk.Core.ExceptionResolver.Instance.DeriveException(ex);
			 }
            return ((string)(results[0]));
        }
        
        private void OnaddInboundCallMappingOperationCompleted(object arg) {
            if ((this.addInboundCallMappingCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addInboundCallMappingCompletedHandler(this, new addInboundCallMappingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public void addInboundCallMappingAsync(string destinationUri, string name) {
            this.addInboundCallMappingAsync(destinationUri, name, null);
        }
        
        public void addInboundCallMappingAsync(string destinationUri, string name, object userState) {
            if ((this.addInboundCallMappingOperationCompleted == null)) {
                this.addInboundCallMappingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddInboundCallMappingOperationCompleted);
            }
            this.InvokeAsync("addInboundCallMapping", new object[] {
                        destinationUri,
                        name}, this.addInboundCallMappingOperationCompleted, userState);
        }
        
        public event listInboundCallMappingsCompletedEventHandler listInboundCallMappingsCompleted {
            add {
                this.listInboundCallMappingsCompletedHandler += value;
            }
            remove {
                this.listInboundCallMappingsCompletedHandler -= value;
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://sdk.example/2008/04/InboundCallFlow#listInboundCallMappings", RequestNamespace="http://sdk.example/2008/04/InboundCallFlow", ResponseNamespace="http://sdk.example/2008/04/InboundCallFlow", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("inboundCallMappings")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("inboundCallMapping", IsNullable=false)]
        public System.Collections.ObjectModel.Collection<InboundCallMapping> listInboundCallMappings() {
            object[] results;
            try { 
            results = Invoke("listInboundCallMappings", new object[0]);
             } catch(SoapException ex){
			  throw SYRIVO.Sdk.Core.ExceptionResolver.Instance.DeriveException(ex);
			 }
            return ((System.Collections.ObjectModel.Collection<InboundCallMapping>)(results[0]));
        }
        
        private void OnlistInboundCallMappingsOperationCompleted(object arg) {
            if ((this.listInboundCallMappingsCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.listInboundCallMappingsCompletedHandler(this, new listInboundCallMappingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public void listInboundCallMappingsAsync() {
            this.listInboundCallMappingsAsync(null);
        }
        
        public void listInboundCallMappingsAsync(object userState) {
            if ((this.listInboundCallMappingsOperationCompleted == null)) {
                this.listInboundCallMappingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistInboundCallMappingsOperationCompleted);
            }
            this.InvokeAsync("listInboundCallMappings", new object[0], this.listInboundCallMappingsOperationCompleted, userState);
        }
        
        public event removeInboundCallMappingCompletedEventHandler removeInboundCallMappingCompleted {
            add {
                this.removeInboundCallMappingCompletedHandler += value;
            }
            remove {
                this.removeInboundCallMappingCompletedHandler -= value;
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://sdk.example/2008/04/InboundCallFlow#removeInboundCallMapping", RequestNamespace="http://sdk.example/2008/04/InboundCallFlow", ResponseNamespace="http://sdk.example/2008/04/InboundCallFlow", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("status")]
        public string removeInboundCallMapping(string destinationUri) {
            object[] results;
            try { 
            results = Invoke("removeInboundCallMapping", new object[] {
                        destinationUri});
             } catch(SoapException ex){
			  throw SYRIVO.Sdk.Core.ExceptionResolver.Instance.DeriveException(ex);
			 }
            return ((string)(results[0]));
        }
        
        private void OnremoveInboundCallMappingOperationCompleted(object arg) {
            if ((this.removeInboundCallMappingCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeInboundCallMappingCompletedHandler(this, new removeInboundCallMappingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public void removeInboundCallMappingAsync(string destinationUri) {
            this.removeInboundCallMappingAsync(destinationUri, null);
        }
        
        public void removeInboundCallMappingAsync(string destinationUri, object userState) {
            if ((this.removeInboundCallMappingOperationCompleted == null)) {
                this.removeInboundCallMappingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveInboundCallMappingOperationCompleted);
            }
            this.InvokeAsync("removeInboundCallMapping", new object[] {
                        destinationUri}, this.removeInboundCallMappingOperationCompleted, userState);
        }
        
        public event getCallFlowInformationsCompletedEventHandler getCallFlowInformationsCompleted {
            add {
                this.getCallFlowInformationsCompletedHandler += value;
            }
            remove {
                this.getCallFlowInformationsCompletedHandler -= value;
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://sdk.example/2008/04/InboundCallFlow#getCallFlowInformations", RequestNamespace="http://sdk.example/2008/04/InboundCallFlow", ResponseNamespace="http://sdk.example/2008/04/InboundCallFlow", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("callFlowInfo")]
        public object getCallFlowInformations([System.Xml.Serialization.XmlArrayItemAttribute("destinationUri", DataType="anyURI", IsNullable=false)] System.Collections.ObjectModel.Collection<string> destinationUris, [System.Xml.Serialization.XmlArrayItemAttribute("callId", IsNullable=false)] System.Collections.ObjectModel.Collection<string> callIds, int timeWindowMins) {
            object[] results;
            try { 
            results = Invoke("getCallFlowInformations", new object[] {
                        destinationUris,
                        callIds,
                        timeWindowMins});
             } catch(SoapException ex){
			  throw SYRIVO.Sdk.Core.ExceptionResolver.Instance.DeriveException(ex);
			 }
            return results[0];
        }
        
        private void OngetCallFlowInformationsOperationCompleted(object arg) {
            if ((this.getCallFlowInformationsCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCallFlowInformationsCompletedHandler(this, new getCallFlowInformationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public void getCallFlowInformationsAsync([System.Xml.Serialization.XmlArrayItemAttribute("destinationUri", DataType="anyURI", IsNullable=false)] System.Collections.ObjectModel.Collection<string> destinationUris, [System.Xml.Serialization.XmlArrayItemAttribute("callId", IsNullable=false)] System.Collections.ObjectModel.Collection<string> callIds, int timeWindowMins) {
            this.getCallFlowInformationsAsync(destinationUris, callIds, timeWindowMins, null);
        }
        
        public void getCallFlowInformationsAsync([System.Xml.Serialization.XmlArrayItemAttribute("destinationUri", DataType="anyURI", IsNullable=false)] System.Collections.ObjectModel.Collection<string> destinationUris, [System.Xml.Serialization.XmlArrayItemAttribute("callId", IsNullable=false)] System.Collections.ObjectModel.Collection<string> callIds, int timeWindowMins, object userState) {
            if ((this.getCallFlowInformationsOperationCompleted == null)) {
                this.getCallFlowInformationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCallFlowInformationsOperationCompleted);
            }
            this.InvokeAsync("getCallFlowInformations", new object[] {
                        destinationUris,
                        callIds,
                        timeWindowMins}, this.getCallFlowInformationsOperationCompleted, userState);
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        public delegate void addInboundCallMappingCompletedEventHandler(object sender, addInboundCallMappingCompletedEventArgs e);
        
        public class addInboundCallMappingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
            
            private object[] results;
            
            internal addInboundCallMappingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                    base(exception, cancelled, userState) {
                this.results = results;
            }
            
            public string Result {
                get {
                    this.RaiseExceptionIfNecessary();
                    return ((string)(this.results[0]));
                }
            }
        }
        
        public delegate void listInboundCallMappingsCompletedEventHandler(object sender, listInboundCallMappingsCompletedEventArgs e);
        
        public class listInboundCallMappingsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
            
            private object[] results;
            
            internal listInboundCallMappingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                    base(exception, cancelled, userState) {
                this.results = results;
            }
            
            public System.Collections.ObjectModel.Collection<InboundCallMapping> Result {
                get {
                    this.RaiseExceptionIfNecessary();
                    return ((System.Collections.ObjectModel.Collection<InboundCallMapping>)(this.results[0]));
                }
            }
        }
        
        public delegate void removeInboundCallMappingCompletedEventHandler(object sender, removeInboundCallMappingCompletedEventArgs e);
        
        public class removeInboundCallMappingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
            
            private object[] results;
            
            internal removeInboundCallMappingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                    base(exception, cancelled, userState) {
                this.results = results;
            }
            
            public string Result {
                get {
                    this.RaiseExceptionIfNecessary();
                    return ((string)(this.results[0]));
                }
            }
        }
        
        public delegate void getCallFlowInformationsCompletedEventHandler(object sender, getCallFlowInformationsCompletedEventArgs e);
        
        public class getCallFlowInformationsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
            
            private object[] results;
            
            internal getCallFlowInformationsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                    base(exception, cancelled, userState) {
                this.results = results;
            }
            
            public object Result {
                get {
                    this.RaiseExceptionIfNecessary();
                    return this.results[0];
                }
            }
        }
    }

    public class InboundCallFlowManager
    {

        private InboundCallFlowService inboundCallFlowService;

        public InboundCallFlowManager()
        {
            inboundCallFlowService = new InboundCallFlowService();
        }

        /// <summary>
        /// Enables a trunk user to set up a new association between a SIP URI and a URL.
        /// </summary>
        /// <param name="destinationUri">A SIP URI.</param>
        /// <param name="name">A description for the association.</param>
        /// <returns>A success message, which is returned when the request is completed successfully.
        /// Other status responses are returned as described in Reference [2].</returns>
        public string AddInboundCallMapping(string destinationUri, string name)
        {
            ParameterValidation.Validate("destinationUri", destinationUri);
            ParameterValidation.Validate("name", name);
            return inboundCallFlowService.addInboundCallMapping(destinationUri, name);
        }


        /// <summary>
        /// Enables a trunk user to retrieve the list of SIP URIs and associated URL, which the trunk user has registered.
        /// </summary>
        /// <returns>A collection of InboundCallMappings object, which describes one or more associations between a sip URI and a URL.</returns>
        public Collection<InboundCallMapping> ListInboundCallMappings()
        {
            return inboundCallFlowService.listInboundCallMappings();
        }

        /// <summary>
        /// Enables a trunk user to delete an association between a SIP URI and a URL.
        /// </summary>
        /// <param name="destinationUri">A SIP URI.</param>
        /// <returns>A success message, which are returned when the request is completed successfully.
        /// Other returned status responses are described in Reference [2].</returns>
        public string RemoveInboundCallMapping(string destinationUri)
        {
            ParameterValidation.Validate("destinationUri", destinationUri);
            return inboundCallFlowService.removeInboundCallMapping(destinationUri);
        }

        /// <summary>
        /// Enables the user to return call flow information about a list of SIP URIs associated to an Inbound Call Flow ID.
        /// </summary>
        /// <param name="destUris">This parameter an optional collection of SIP URIs to locate call flows associated to the URIs.
        /// The SIP URI is a required value and keeps its original format.</param>
        /// <param name="callFlowIds">A collection of Inbound Call Flow IDs used with an Inbound Call Flow service,
        /// which informs the Trunk user of the identity of the Inbound Call Flow service allowing the Trunk User to
        /// personalise their service provision based on the Inbound Call Flow service identity.</param>
        /// <param name="timeWindowMins">The time window of interest expressed in minutes. This window represents a specific, recent time window of calls and shall consist of whole minutes.</param>
        /// <returns>call flow information</returns>
        public string GetCallFlowInformations(Collection<string> destUris, Collection<string> callFlowIds, int timeWindowMins)
        {

            ParameterValidation.ValidateCollectionAndElements("destUris", destUris);
            ParameterValidation.ValidateCollectionAndElements("callFlowIds", callFlowIds);
            ParameterValidation.Validate("timeWindowMins", timeWindowMins);
            
            return ToInformation(inboundCallFlowService.getCallFlowInformations(destUris,callFlowIds,timeWindowMins));
        }

        /// <summary>
        /// Enables the user to return call flow information about a list of SIP URIs associated to an Inbound Call Flow ID.
        /// </summary>
        /// <param name="destUris">This parameter an optional collection of SIP URIs to locate call flows associated to the URIs.
        /// The SIP URI is a required value and keeps its original format.</param>
        /// <param name="timeWindowMins">The time window of interest expressed in minutes. This window represents a specific, recent time window of calls and shall consist of whole minutes.</param>
        /// <returns>call flow information</returns>
        public string GetCallFlowInformations(Collection<string> destUris, int timeWindowMins)
        {

            ParameterValidation.ValidateCollectionAndElements("destUris", destUris);
            ParameterValidation.Validate("timeWindowMins", timeWindowMins);

            return ToInformation(inboundCallFlowService.getCallFlowInformations(destUris, new Collection<string>(), timeWindowMins));
        }

        /// <summary>
        /// Enables the user to return call flow information about a list of SIP URIs associated to an Inbound Call Flow ID. 
        /// </summary>
        /// <param name="callFlowIds">A collection of Inbound Call Flow IDs used with an Inbound Call Flow service, which informs the Trunk user of the identity of the Inbound Call Flow service allowing the Trunk User to personalise their service provision based on the Inbound Call Flow service identity. </param>
        /// <param name="timeWindowMins">The time window of interest expressed in minutes. This window represents a specific, recent time window of calls and shall consist of whole minutes.</param>
        /// <returns>call flow information</returns>
        public string GetCallFlowInformations(int timeWindowMins, Collection<string> callFlowIds)
        {

            ParameterValidation.Validate("timeWindowMins", timeWindowMins);
            ParameterValidation.ValidateCollectionAndElements("callFlowIds", callFlowIds);

            return ToInformation(inboundCallFlowService.getCallFlowInformations(new Collection<string>(), callFlowIds, timeWindowMins));

        }

        /// <summary>
        /// Turns the service's callFlowInfo into its text: a structured element arrives as its nodes,
        /// of which the child elements are kept as XML and the text as it is.
        /// </summary>
        /// <param name="callFlowInfo">The service's result.</param>
        /// <returns>call flow information, or an empty string when the service sent none</returns>
        private static string ToInformation(object callFlowInfo)
        {
            System.Xml.XmlNode[] nodes = callFlowInfo as System.Xml.XmlNode[];
            if (nodes == null)
            {
                return Convert.ToString(callFlowInfo);
            }
            System.Text.StringBuilder information = new System.Text.StringBuilder();
            foreach (System.Xml.XmlNode node in nodes)
            {
                if (node.NodeType != System.Xml.XmlNodeType.Attribute)
                {
                    information.Append(node is System.Xml.XmlElement ? node.OuterXml : node.Value);
                }
            }
            return information.ToString();
        }

    }

    public class InboundCallMapping
    {

        /// <summary>
        /// A SIP URI.
        /// </summary>
        private string destinationUri;
        /// <summary>
        /// A description for the association.
        /// </summary>
        private string name;


        /// <summary>
        /// Gets or sets the A SIP URI..
        /// </summary>
        [XmlElement(ElementName = "destinationUri")]
        public string DestinationUri
        {
            get
            {
                return destinationUri;
            }
            set
            {
                destinationUri = value;
            }
        }

        /// <summary>
        /// Gets or sets the A description for the association..
        /// </summary>
        [XmlElement(ElementName = "name")]
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        
    }
}

#pragma warning restore 1591
