// Stand-in for the Facebook C# SDK (no package of it is served): JSON values as the SDK hands them out.
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Web.Script.Serialization;

namespace Facebook
{
    /// <summary>A JSON object whose members read as dynamic members; a member the JSON lacks reads as null.</summary>
    public class JsonObject : DynamicObject
    {
        internal static readonly JavaScriptSerializer Serializer = new JavaScriptSerializer();
        private readonly IDictionary<string, object> _members;

        internal JsonObject(IDictionary<string, object> members)
        {
            _members = members;
        }

        internal static object Wrap(object value)
        {
            if (value is IDictionary<string, object> members)
                return new JsonObject(members);
            if (value is IEnumerable items && !(value is string))
                return new JsonArray(items.Cast<object>().Select(Wrap));
            return value;
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            _members.TryGetValue(binder.Name, out result);
            result = Wrap(result);
            return true;
        }

        public override string ToString()
        {
            return Serializer.Serialize(_members);
        }
    }

    /// <summary>A JSON array.</summary>
    public class JsonArray : List<object>
    {
        internal JsonArray(IEnumerable<object> items) : base(items)
        {
        }
    }
}
