using System;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Ixbetor.TheraScribe.Registration
{
    /// <summary>
    /// The client of the registration web service, as a web reference makes it: a SOAP 1.1
    /// document/literal call of CheckForNewVersion. The caller sets Url.
    /// </summary>
    [WebServiceBinding(Name = "RegistrationServiceSoap", Namespace = "http://tempuri.org/")]
    public class RegistrationService : SoapHttpClientProtocol
    {
        [SoapDocumentMethod("http://tempuri.org/CheckForNewVersion", RequestNamespace = "http://tempuri.org/",
            ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public NewVersionInfo CheckForNewVersion(string version, string editionCode, string activationCode)
        {
            object[] results = this.Invoke("CheckForNewVersion", new object[] { version, editionCode, activationCode });
            return (NewVersionInfo)results[0];
        }
    }

    /// <summary>The service's answer: a newer version's priority and address, or why there is none.</summary>
    [Serializable]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class NewVersionInfo
    {
        private int _priority;
        private string _updateURL;
        private string _errorMessage;

        public int Priority
        {
            get { return _priority; }
            set { _priority = value; }
        }

        public string UpdateURL
        {
            get { return _updateURL; }
            set { _updateURL = value; }
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }
    }
}
