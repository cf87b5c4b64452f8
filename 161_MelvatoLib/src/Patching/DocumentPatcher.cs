/*
 * Returns a cached IDocumentPatcher for a strategy when the cache has one; otherwise
 * DotNetCoreJsonPatchV1 gets a new DotNetCoreJsonPatchDocumentPatcher.
 */
using System.Collections.Concurrent;
using Melvato.Lib.Patching.Patchers;

namespace Melvato.Lib.Patching
{
    public static class DocumentPatcher
    {
        private static readonly ConcurrentDictionary<DocumentPatchStrategy, IDocumentPatcher> _cache = new();
        public static IDocumentPatcher For(DocumentPatchStrategy strategy)
        {
            if (_cache.TryGetValue(strategy, out var value ) )
            {
                return value;
            }

            switch (strategy)
            {
                case DocumentPatchStrategy.DotNetCoreJsonPatchV1:
                    {
                        return new DotNetCoreJsonPatchDocumentPatcher();
                    }
            }

            // Any strategy without a case ends here, so callers must handle a null patcher.
            return null;
        }
    }
}
