// Stand-in for the Facebook C# SDK's Graph API client (Facebook can't be reached here): it answers
// from a local Graph file named by the setting FacebookGraphFile, with "users", "friends",
// "app_users", and the edges "feed" and "apprequests" that posts are added to.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using Facebook.Web.Mvc;

namespace Facebook.Web
{
    public class FacebookWebClient
    {
        private readonly string _me = CanvasAuthorizeAttribute.UserId(new HttpRequestWrapper(HttpContext.Current.Request));

        private static string GraphFile => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["FacebookGraphFile"]);

        private static Dictionary<string, object> Load()
        {
            return (Dictionary<string, object>)JsonObject.Serializer.DeserializeObject(File.ReadAllText(GraphFile));
        }

        private static IDictionary<string, object> Node(Dictionary<string, object> graph, string edge)
        {
            return (IDictionary<string, object>)graph[edge];
        }

        private static IEnumerable<string> Friends(Dictionary<string, object> graph, string id)
        {
            return ((IEnumerable)Node(graph, "friends")[id]).Cast<string>();
        }

        private string[] Segments(string path)
        {
            var parts = path.Trim('/').Split('/');
            parts[0] = parts[0] == "me" ? _me : parts[0];
            return parts;
        }

        /// <summary>
        /// Answers only a user's node or that user's friends list from the local file and ignores
        /// any further path segments, where the SDK's Get sends any Graph path to Facebook.
        /// </summary>
        public object Get(string path)
        {
            var graph = Load();
            var parts = Segments(path);
            var users = Node(graph, "users");
            if (parts.Length > 1 && parts[1] == "friends")
                return JsonObject.Wrap(new Dictionary<string, object> { { "data", Friends(graph, parts[0]).Select(id => new Dictionary<string, object> { { "id", id }, { "name", ((IDictionary<string, object>)users[id])["name"] } }) } });
            return JsonObject.Wrap(users[parts[0]]);
        }

        /// <summary>
        /// Instead of posting to Facebook, it appends the parameters to the local file under the
        /// named edge; with two earlier items for user 42 under feed, the new id is 42_3.
        /// </summary>
        public object Post(string path, object parameters)
        {
            var graph = Load();
            var parts = Segments(path);
            var edge = Node(graph, parts[1]);
            var items = edge.TryGetValue(parts[0], out var old) ? ((IEnumerable)old).Cast<object>().ToList() : new List<object>();
            var item = new Dictionary<string, object>((IDictionary<string, object>)parameters) { ["id"] = parts[0] + "_" + (items.Count + 1) };
            items.Add(item);
            edge[parts[0]] = items;
            File.WriteAllText(GraphFile, JsonObject.Serializer.Serialize(graph));
            return JsonObject.Wrap(new Dictionary<string, object> { { "id", item["id"] } });
        }

        /// <summary>Answers FQL of the form "SELECT uid FROM user WHERE [has_added_app=1 and] uid IN (SELECT uid2 FROM friend WHERE uid1 = N)".</summary>
        public object Query(string fql)
        {
            var graph = Load();
            var appUsers = ((IEnumerable)graph["app_users"]).Cast<string>();
            var friends = Friends(graph, Regex.Match(fql, @"uid1\s*=\s*(\d+)").Groups[1].Value);
            if (fql.Contains("has_added_app=1"))
                friends = friends.Where(appUsers.Contains);
            return JsonObject.Wrap(friends.Select(uid => new Dictionary<string, object> { { "uid", uid } }));
        }
    }
}
