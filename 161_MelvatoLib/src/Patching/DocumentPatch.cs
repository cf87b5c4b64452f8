/*
 * Pairs a JSON Patch document with the strategy meant to apply it and two optional hash strings
 * named for the source and result.
 */
using Microsoft.AspNetCore.JsonPatch;

namespace Melvato.Lib.Patching;

public class DocumentPatch
{
    public DocumentPatch(DocumentPatchStrategy strategy, JsonPatchDocument patch, string? sourceHash, string? resultHash)
    {
        this.Strategy = strategy;
        this.Patch = patch;
        this.SourceHash = sourceHash;
        this.ResultHash = resultHash;
    }

    /// <summary>
    /// Setters are private, so all four values are fixed once the constructor sets them.
    /// </summary>
    public DocumentPatchStrategy Strategy { get; private set; }
    public JsonPatchDocument Patch { get; private set; }

    public string? SourceHash { get; private set; }
    public string? ResultHash { get; private set; }
}
