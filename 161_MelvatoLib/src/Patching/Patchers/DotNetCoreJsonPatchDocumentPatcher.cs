/*
 * Applies and generates ASP.NET Core JSON Patch documents for any object. ApplyPatchAsync applies
 * the patch to a JSON clone and converts a resulting JObject back to T. GeneratePatchAsync turns
 * both values into JObjects. FillPatchForObject then walks them recursively, emitting removes,
 * adds and replaces for properties, and hands arrays to FillPatchForCollection. That method
 * matches elements by hash and emits removes, then moves, then adds. The resulting DocumentPatch
 * also carries ETags of the original and next values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.JsonPatch;
using Newtonsoft.Json.Linq;

using Melvato.Client.Lib.Json;

namespace Melvato.Lib.Patching.Patchers
{
    public class DotNetCoreJsonPatchDocumentPatcher : IDocumentPatcher
    {
        public DocumentPatchStrategy Strategy => DocumentPatchStrategy.DotNetCoreJsonPatchV1;

        public Task<T> ApplyPatchAsync<T>(DocumentPatch documentPatch, T original)
        {
            var jOriginal = JsonUtils.Clone(original);
            // If the patched clone is not a JObject, it is returned as it stands instead of being
            // converted to T.
            documentPatch.Patch.ApplyTo(jOriginal);
            return Task.FromResult(
                jOriginal is JObject patchedObject
                    ? patchedObject.ToObject<T>()
                    : jOriginal);
        }

        public Task<DocumentPatch> GeneratePatchAsync<T>(T original, T next)
        {
            var origJ = original as JObject ?? JsonUtils.DeterministicFromObject(original);
            var nextJ = next as JObject ?? JsonUtils.DeterministicFromObject(next);

            var patch = new JsonPatchDocument();
            // The root path is "/", so a top-level property foo gets "/foo" and a nested bar gets
            // "/foo/bar".
            FillPatchForObject(origJ, nextJ, patch, "/");

            var result = new DocumentPatch(
                Strategy,
                patch,
                original.GenerateInsecureETag(),
                next.GenerateInsecureETag());

            return Task.FromResult(result);
        }

        private static void FillPatchForObject(JObject orig, JObject mod, JsonPatchDocument patch, string path)
        {
            // Operations are emitted in three groups: removals for keys only in orig, then adds
            // for keys only in mod, then changes to shared keys. path always ends with "/", so
            // each escaped key is simply appended.
            var origkeys = orig.Properties().Select(x => x.Name).ToArray();
            var modkeys = mod.Properties().Select(x => x.Name).ToArray();

            // Remove properties
            foreach (var key in origkeys.Except(modkeys))
            {
                var property = orig.Property(key);
                patch.Remove($"{path}{JsonPatchUtils.EscapeJsonPatchPath(property.Name)}");
            }

            // Add properties
            foreach (var key in modkeys.Except(origkeys))
            {
                var property = mod.Property(key);
                patch.Add($"{path}{JsonPatchUtils.EscapeJsonPatchPath(property.Name)}", property.Value);
            }

            // Continue traversing objects that exist in both
            foreach (var key in origkeys.Intersect(modkeys))
            {
                var origProperty = orig.Property(key);
                var property = mod.Property(key);

                // When the token type changes, for example a string becoming an object, the whole
                // value is replaced instead of diffed.
                if (origProperty.Value.Type != property.Value.Type)
                {
                    patch.Replace($"{path}{JsonPatchUtils.EscapeJsonPatchPath(property.Name)}", property.Value);
                    continue;
                }

                // Compact serializations are compared, so an unchanged subtree adds no operations
                // and is not walked.
                if (String.Equals(origProperty.Value.ToString(Newtonsoft.Json.Formatting.None),
                    property.Value.ToString(Newtonsoft.Json.Formatting.None)))
                    continue; // Property hasn't changed

                switch (origProperty.Value.Type)
                {
                    case JTokenType.Object:
                        FillPatchForObject(origProperty.Value as JObject, property.Value as JObject, patch,
                            $"{path}{JsonPatchUtils.EscapeJsonPatchPath(property.Name)}/");
                        break;
                    case JTokenType.Array:
                        FillPatchForCollection(origProperty.Value as JArray, property.Value as JArray, patch,
                            $"{path}{JsonPatchUtils.EscapeJsonPatchPath(property.Name)}/");
                        break;
                    // Differing primitive values are replaced outright.
                    default:
                        patch.Replace($"{path}{JsonPatchUtils.EscapeJsonPatchPath(property.Name)}", property.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Position is mutable because the move optimization below lowers it while planning moves.
        /// </summary>
        private class PositionHashItem
        {
            public string Hash { get; set; }
            public int Position { get; set; }
            public JToken Item { get; set; }

            public PositionHashItem(string hash, int position, JToken item)
            {
                this.Hash = hash;
                this.Position = position;
                this.Item = item;
            }
        }

        /// <summary>
        /// Elements are identified only by their InsecureETag hash, so equal elements are
        /// interchangeable. For example, orig [a, b, a] and mod [a] keep one a and remove the other
        /// a and b.
        /// </summary>
        internal static void FillPatchForCollection(JArray orig, JArray mod, JsonPatchDocument patch, string path)
        {
            var origItems = orig.Children()
                .Select((x, index) => new PositionHashItem(x.InsecureETag(), index, x)).ToList();
            var origHashIndex = origItems
                .GroupBy(x => x.Hash).ToDictionary(x => x.Key, x => new HashSet<PositionHashItem>(x));

            var modItems = mod.Children()
                .Select((x, index) => new PositionHashItem(x.InsecureETag(), index, x)).ToList();
            var modHashIndex = modItems
                .GroupBy(x => x.Hash).ToDictionary(x => x.Key, x => new HashSet<PositionHashItem>(x));

            /*
             * Remove operations in the patch must be relative to the original document, so need to be completed first
             */
            List<PositionHashItem> removals = new List<PositionHashItem>();

            foreach (var kvp in origHashIndex)
            {
                if (modHashIndex.TryGetValue(kvp.Key, out HashSet<PositionHashItem>? modMatches))
                {
                    // A hash is untouched if its original count is no more than its count in mod.
                    // Otherwise the surplus originals, beyond the first keptCount in set order,
                    // are removed. With no match, keptCount is 0 and all of them go.
                    if (kvp.Value.Count() <= modMatches.Count()) continue;
                }

                var keptCount = modMatches?.Count() ?? 0;

                foreach (var toRemove in kvp.Value.Skip(keptCount))
                {
                    removals.Add(toRemove);
                }
            }

            // Removing from the highest index down keeps the lower indices valid while origItems
            // shrinks. For example, removals at 0 and 2 run as 2, then 0.
            removals.Sort((a, b) => b.Position.CompareTo(a.Position));
            foreach (var item in removals)
            {
                origItems.RemoveAt(item.Position);
            }

            // Survivors are renumbered 0..n-1 to describe the array after removals, which is the
            // state the moves and adds below refer to.
            origItems = origItems.Select((x, index) => new PositionHashItem(x.Hash, index, x.Item)).ToList();
            origItems.Sort((a, b) => a.Position.CompareTo(b.Position));

            origHashIndex = origItems
                .GroupBy(x => x.Hash).ToDictionary(x => x.Key, x => new HashSet<PositionHashItem>(x));

            foreach (var item in removals)
            {
                // The removals are still sorted in descending original position, so each index
                // points at the intended element when the operations are applied in sequence.
                patch.Remove($"{path}{item.Position}");
            }

            List<PositionHashItem> additions = new List<PositionHashItem>();
            List<PositionHashItem> moveRequired = new List<PositionHashItem>();

            // Each mod element claims one surviving original with the same hash. If none is left,
            // it becomes an addition. moveRequired ends up in mod order and holds the claimed
            // elements' positions after removals.
            foreach (var item in modItems)
            {
                if (!origHashIndex.TryGetValue(item.Hash, out HashSet<PositionHashItem>? origMatches)
                    || !origMatches.Any(x => true))
                {
                    additions.Add(item);
                    continue;
                }

                try
                {
                    var origItem = origMatches.First();
                    origMatches.Remove(origItem);
                    moveRequired.Add(new PositionHashItem(origItem.Hash, origItem.Position, origItem.Item));
                }
                catch (Exception e)
                {
                    throw new PatchCreationException(
                        "Error generating patch for document", path, e);
                }
            }

            origHashIndex = origItems
                .GroupBy(x => x.Hash).ToDictionary(x => x.Key, x => new HashSet<PositionHashItem>(x));

            // Each pair is (target index among matched elements, current position). Pairs already
            // in place are dropped, and the rest are ordered by current position.
            var optimizedMoves = moveRequired
                .Select((x, i) => (i, x))
                .Where(x => x.i != x.x.Position)
                .OrderBy(x => x.x.Position)
                .ToArray();

            /*
             * "Post hoc" optimization: if we require changing a
             * element from position m to n while elements at
             * positions (m+1,n] are also adjusted, we can
             * safely reorder the adjusted elements, which might
             * result in less patch instructions
             */
            for (int i = 0; i < optimizedMoves.Length; i++)
            {
                var pair = optimizedMoves[i];
                // Only moves to a higher index are handled. Moving from m up to n shifts the
                // elements at (m, n] down by one, so their positions are decremented. For example,
                // survivors [x, y] and mod [y, x] give pairs (1, x@0) and (0, y@1). Moving x
                // lowers y to 0, which matches its target.
                if (pair.x.Position >= pair.i) continue;

                for (var j = i + 1; j < optimizedMoves.Length; j++)
                {
                    var affected = optimizedMoves[j];
                    if (pair.x.Position >= affected.x.Position || affected.x.Position > pair.i) continue;
                    // This changes the shared PositionHashItem, so the filter below sees the
                    // adjusted position.
                    affected.x.Position--;
                }
            }

            // In the [x, y] example only the move from /0 to /1 is emitted, since y is already in
            // place.
            foreach (var move in optimizedMoves.Where(x => x.i != x.x.Position))
            {
                patch.Move($"{path}{move.x.Position}", $"{path}{move.i}");
            }

            var currentCount = origItems.Count;
            additions.Sort((a, b) => a.Position.CompareTo(b.Position));
            foreach (var item in additions)
            {
                // Additions go in mod order. A mod index at or past the current length becomes
                // "-", which appends. For example, with 2 survivors, additions at mod indices 2
                // and 3 both become "-", after the count grows to 3.
                patch.Add($"{path}{(item.Position < currentCount ? $"{item.Position}" : "-")}", item.Item);
                currentCount++;
            }
        }
    }
}
