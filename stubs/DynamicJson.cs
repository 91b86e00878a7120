// Stand-in for the DynamicJson library (namespace Codeplex.Data), which the package registry does
// not serve. It hands the parsing on to Newtonsoft.Json and gives the result back as a dynamic
// value: JSON true/false, numbers and strings come back as bool, double and string, null as null,
// and objects and arrays as a DynamicJson that answers [string] / [int] indexers, member access
// (x.result), IsDefined(index) and ToString(). Reading a key or index that is not there throws.
using System.Dynamic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Codeplex.Data
{
    public class DynamicJson : DynamicObject
    {
        private readonly JContainer container;

        private DynamicJson(JContainer container)
        {
            this.container = container;
        }

        /// <summary>Parses JSON text; throws a JsonException when it is not JSON.</summary>
        public static dynamic Parse(string json)
        {
            using (JsonTextReader reader = new JsonTextReader(new StringReader(json)))
            {
                // Strings stay strings: no turning "2020-01-01T00:00:00" into a date.
                reader.DateParseHandling = DateParseHandling.None;
                return ToValue(JToken.ReadFrom(reader));
            }
        }

        private static object ToValue(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.Object:
                case JTokenType.Array:
                    return new DynamicJson((JContainer)token);
                case JTokenType.Boolean:
                    return (bool)token;
                case JTokenType.Integer:
                case JTokenType.Float:
                    return (double)token;
                case JTokenType.Null:
                case JTokenType.Undefined:
                    return null;
                default:
                    return (string)token;
            }
        }

        private bool TryGet(object key, out object result)
        {
            JToken token = null;
            JObject obj = container as JObject;
            JArray array = container as JArray;
            if (obj != null && key is string)
            {
                token = obj[(string)key];
            }
            else if (array != null && key is int && (int)key >= 0 && (int)key < array.Count)
            {
                token = array[(int)key];
            }
            // A missing key leaves the binder to throw a RuntimeBinderException.
            result = token == null ? null : ToValue(token);
            return token != null;
        }

        public override bool TryGetIndex(GetIndexBinder binder, object[] indexes, out object result)
        {
            return TryGet(indexes[0], out result);
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            return TryGet(binder.Name, out result);
        }

        /// <summary>True when this is an array with an element at the index.</summary>
        public bool IsDefined(int index)
        {
            return container is JArray && index >= 0 && index < container.Count;
        }

        public override string ToString()
        {
            return container.ToString(Formatting.None);
        }
    }
}
