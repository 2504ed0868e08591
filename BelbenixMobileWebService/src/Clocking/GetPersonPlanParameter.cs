/*
 * Requests a person's plan by code for a clocking device: the person code, a numeric code type and
 * the device's verification GUID are set once and serialized as data members.
 */
using System;
using System.Runtime.Serialization;

namespace Belbenix.Mobile.WebService.Clocking
{
    [DataContract]
    public class GetPersonPlanParameter
    {
        private readonly Guid _deviceVerificationGuid;
        /// <summary>
        /// Carried as a raw int; the values it may take are not checked here.
        /// </summary>
        private readonly int _codeType;
        private readonly string _personCode;

        public GetPersonPlanParameter(string personCode, int codeType, Guid deviceVerificationGuid)
        {
            _personCode = personCode;
            _codeType = codeType;
            _deviceVerificationGuid = deviceVerificationGuid;
        }

        [DataMember]
        public string PersonCode
        {
            get { return _personCode; }
        }

        [DataMember]
        public int CodeType
        {
            get { return _codeType; }
        }

        [DataMember]
        public Guid DeviceVerificationGuid
        {
            get { return _deviceVerificationGuid; }
        }
    }
}
