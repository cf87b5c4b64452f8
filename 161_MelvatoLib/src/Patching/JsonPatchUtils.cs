using System.Linq;
using Melvato.Client.Lib.Json;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Operation = Microsoft.AspNetCore.JsonPatch.Operations.Operation;

namespace Melvato.Lib.Patching;

public static class JsonPatchUtils
{
    public static string ConvertPatchToJsonString(this Microsoft.AspNetCore.JsonPatch.JsonPatchDocument self)
    {
    
        return JsonUtils.DeterministicSerialize(
            self.Operations
                .Select(o => new
                {
                    o.op,
                    o.path,
                    o.from,
                    value = o.value is JToken {Type: JTokenType.Array or JTokenType.Object} token
                        ? token.ToString()
                        : JsonUtils.DeterministicSerialize(o.value)
                })
        );
    }

    /// <summary>
    /// Escapes one JSON Pointer segment, so a/b~c becomes a~1b~0c.
    /// </summary>
    public static string EscapeJsonPatchPath(string path)
    {
        path = path.Replace("~", "~0");
        // ~ has to be replaced first, or the escaping for: /, breaks for any ~
        path = path.Replace("/", "~1");
        return path;
    }

    /// <summary>
    /// Example: /a/b,c becomes {a,b\,c}. Null stays null, an empty string gives {}, and all leading
    /// slashes are dropped.
    /// </summary>
    public static string? ConvertJsonPatchPathToPostgresPath(string? path)
    {
        if (path == null)
        {
            return null;
        }

        // Escape Postgres reserved characters.
        // Make sure "\" is handled first, to not interfere with characters escaped on later transforms.
        path = path.Replace("\\", "\\\\");
        path = path.Replace(",", "\\,");
        path = path.Replace("{", "\\{");
        path = path.Replace("}", "\\}");

        // And now remove the first slash and translate the rest of the separators to commas
        path = path.TrimStart(new[] {'/'});
        path = path.Replace("/", ",");

        // Unescape Json Pointer characters
        path = path.Replace("~1", "/");
        // Do this last, so a "~01" sequence is not turned into "/"
        path = path.Replace("~0", "~");
        return "{" + path + "}";
    }
}
