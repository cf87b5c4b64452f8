/*
 * Contract for asynchronously diffing two values into a DocumentPatch and applying such a patch to
 * an original.
 */
using System.Threading.Tasks;

namespace Melvato.Lib.Patching
{
    public interface IDocumentPatcher
    {
        DocumentPatchStrategy Strategy { get; }

        Task<DocumentPatch> GeneratePatchAsync<T>(T original, T next);

        Task<T> ApplyPatchAsync<T>(DocumentPatch patch, T original);
    }
}
