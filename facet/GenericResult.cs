/*
 * Data-contract reply shape that carries a request id and a boolean result, serialized under the
 * keys "id" and "result".
 */
using System.Runtime.Serialization;

namespace facet
{
    public partial class NetHandle
    {
        [DataContract]
        public class GenericResult
        {
            [DataMember(Name = "id")]
            public int id { get; set; }

            [DataMember(Name = "result")]
            public bool result { get; set; }
        }
    }
}
