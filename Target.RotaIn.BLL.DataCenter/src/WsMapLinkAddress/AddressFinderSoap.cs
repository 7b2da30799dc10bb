/*
 * Declares a SOAP client for one geocoding call: getXY sends an Address (street, number, zip,
 * district, city) with a token and gets back a Point holding x and y. AddressFinderSoapClient
 * forwards each call through the channel that ClientBase builds from configuration. The data
 * contracts fix the element names, namespace and order the serializer writes.
 */
namespace Target.RotaIn.BLL.DataCenter.WsMapLinkAddress {
    using System.Runtime.Serialization;
    using System.ServiceModel;
    
    // MapLink address-finder client (the getXY operation that MapLink.cs calls); the endpoint comes
    // from system.serviceModel/client, contract "WsMapLinkAddress.AddressFinderSoap".
    [ServiceContract(Namespace="http://webservices.maplink2.com.br", ConfigurationName="WsMapLinkAddress.AddressFinderSoap")]
    public interface AddressFinderSoap {
        
        [OperationContract(Action="http://webservices.maplink2.com.br/getXY", ReplyAction="*")]
        Point getXY(Address address, string token);
    }
    
    public class AddressFinderSoapClient : ClientBase<AddressFinderSoap>, AddressFinderSoap {
        
        /// <summary>
        /// The parameterless constructor makes ClientBase look up the endpoint by the contract's
        /// configuration name, so creating the client throws if that configuration has no matching
        /// endpoint entry.
        /// </summary>
        public AddressFinderSoapClient() {
        }
        
        public Point getXY(Address address, string token) {
            return base.Channel.getXY(address, token);
        }
    }
    
    [DataContract(Name="Address", Namespace="http://webservices.maplink2.com.br")]
    public class Address {
        /// <summary>
        /// EmitDefaultValue=false leaves a null field out of the message instead of sending an
        /// empty element, and Order keeps the elements in a fixed sequence.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)] public string street { get; set; }
        [DataMember(EmitDefaultValue=false, Order=1)] public string houseNumber { get; set; }
        [DataMember(EmitDefaultValue=false, Order=2)] public string zip { get; set; }
        [DataMember(EmitDefaultValue=false, Order=3)] public string district { get; set; }
        [DataMember(EmitDefaultValue=false, Order=4)] public City city { get; set; }
    }
    
    [DataContract(Name="City", Namespace="http://webservices.maplink2.com.br")]
    public class City {
        [DataMember(EmitDefaultValue=false)] public string name { get; set; }
        [DataMember(EmitDefaultValue=false)] public string state { get; set; }
    }
    
    [DataContract(Name="Point", Namespace="http://webservices.maplink2.com.br")]
    public class Point {
        /// <summary>
        /// IsRequired means a reply without x or y throws during deserialization instead of leaving
        /// 0.
        /// </summary>
        [DataMember(IsRequired=true)] public double x { get; set; }
        [DataMember(IsRequired=true)] public double y { get; set; }
    }
}
