using System.Collections.Generic;
using System.Threading.Tasks;
using Melvato.Lib.Patching.Patchers;
using Xunit;

namespace FieldOps.Tests
{
    public class PatcherTests
    {
        public class Incident
        {
            public List<string> Units { get; set; }
        }

        /// <summary>The patch the connector sends for a reordered array, applied to the original, gives the new document.</summary>
        [Fact]
        public async Task PatchOfTwoSwappedPairsRebuildsTheNewDocument()
        {
            var patcher = new DotNetCoreJsonPatchDocumentPatcher();
            var original = new Incident { Units = new List<string> { "A", "B", "C", "D" } };
            var next = new Incident { Units = new List<string> { "B", "A", "D", "C" } };

            var patch = await patcher.GeneratePatchAsync(original, next);
            var patched = await patcher.ApplyPatchAsync(patch, original);

            Assert.Equal(next.Units, patched.Units);
        }
    }
}
