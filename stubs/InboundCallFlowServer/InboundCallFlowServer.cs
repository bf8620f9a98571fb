// Stand-in for the telephony provider's InboundCallFlow SOAP service, which can't be had here:
// a small SOAP 1.1 server on HttpListener that keeps the mappings in memory. No calls pass through it.
namespace SYRIVO.Sdk.InboundCallFlowCapability.Stubs {
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Security;
    using System.Text;
    using System.Threading;
    using System.Xml;
    using SYRIVO.Sdk.Core;


    public class InboundCallFlowServer
    {

        private const string ServiceNamespace = "http://sdk.example/2008/04/InboundCallFlow";

        private const string Envelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body>{0}</soap:Body></soap:Envelope>";

        private readonly HttpListener listener = new HttpListener();

        private readonly List<InboundCallMapping> mappings = new List<InboundCallMapping>();

        public InboundCallFlowServer(string baseAddress)
        {
            listener.Prefixes.Add(baseAddress);
        }

        public static void Main(string[] args)
        {
            string baseAddress = args.Length > 0 ? args[0] : Configuration.resolveServiceEndpoint("");
            new InboundCallFlowServer(baseAddress).Start();
            Console.WriteLine("InboundCallFlow stub listening at " + baseAddress);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            try
            {
                while (true)
                {
                    Answer(listener.GetContext());
                }
            }
            catch (HttpListenerException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string body;
            try
            {
                XmlDocument request = new XmlDocument();
                request.Load(context.Request.InputStream);
                XmlElement operation = (XmlElement)request.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/")[0].FirstChild;
                body = string.Format("<{0}Response xmlns=\"{1}\">{2}</{0}Response>", operation.LocalName, ServiceNamespace, Perform(operation));
                context.Response.StatusCode = 200;
            }
            catch (SoapFault fault)
            {
                body = Fault("soap:Client", fault.Message);
                context.Response.StatusCode = 500;
            }
            catch (Exception ex)
            {
                body = Fault("soap:Server", ex.Message);
                context.Response.StatusCode = 500;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(string.Format(Envelope, body));
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private string Perform(XmlElement operation)
        {
            List<string> destinationUris = Values(operation, "destinationUri");
            switch (operation.LocalName)
            {
                case "addInboundCallMapping":
                    if (!destinationUris[0].StartsWith("sip:"))
                    {
                        throw new SoapFault("Not a SIP URI: " + destinationUris[0]);
                    }
                    if (Find(destinationUris[0]) != null)
                    {
                        throw new SoapFault("Already mapped: " + destinationUris[0]);
                    }
                    mappings.Add(new InboundCallMapping { DestinationUri = destinationUris[0], Name = Values(operation, "name")[0] });
                    return "<status>Success</status>";
                case "listInboundCallMappings":
                    StringBuilder list = new StringBuilder("<inboundCallMappings>");
                    foreach (InboundCallMapping mapping in mappings)
                    {
                        list.AppendFormat("<inboundCallMapping><destinationUri>{0}</destinationUri><name>{1}</name></inboundCallMapping>", SecurityElement.Escape(mapping.DestinationUri), SecurityElement.Escape(mapping.Name));
                    }
                    return list.Append("</inboundCallMappings>").ToString();
                case "removeInboundCallMapping":
                    if (!mappings.Remove(Find(destinationUris[0])))
                    {
                        throw new SoapFault("Not mapped: " + destinationUris[0]);
                    }
                    return "<status>Success</status>";
                case "getCallFlowInformations":
                    StringBuilder info = new StringBuilder("Time window: " + Values(operation, "timeWindowMins")[0] + " minutes; calls: 0");
                    foreach (string destinationUri in destinationUris)
                    {
                        InboundCallMapping mapping = Find(destinationUri);
                        info.Append("; " + destinationUri + ": " + (mapping == null ? "not mapped" : mapping.Name));
                    }
                    foreach (string callId in Values(operation, "callId"))
                    {
                        info.Append("; call id " + callId);
                    }
                    return "<callFlowInfo>" + SecurityElement.Escape(info.ToString()) + "</callFlowInfo>";
                default:
                    throw new SoapFault("Unknown operation: " + operation.LocalName);
            }
        }

        private InboundCallMapping Find(string destinationUri)
        {
            return mappings.Find(mapping => mapping.DestinationUri == destinationUri);
        }

        private static List<string> Values(XmlElement operation, string name)
        {
            List<string> values = new List<string>();
            foreach (XmlNode node in operation.GetElementsByTagName(name, ServiceNamespace))
            {
                values.Add(node.InnerText);
            }
            return values;
        }

        private static string Fault(string code, string message)
        {
            return "<soap:Fault><faultcode>" + code + "</faultcode><faultstring>" + SecurityElement.Escape(message) + "</faultstring><detail /></soap:Fault>";
        }

        private class SoapFault : Exception
        {
            public SoapFault(string message) : base(message)
            {
            }
        }
    }
}
