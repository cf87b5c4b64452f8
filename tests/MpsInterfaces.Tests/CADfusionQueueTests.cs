using System.Linq;
using BELVANIX.CADfusion.API.Connection;
using BELVANIX.CADfusion.API.Connection.QueuingUtils;
using BELVANIX.CADfusion.API.Models;
using BELVANIX.CADfusion.API.Patterns;
using Xunit;

namespace MpsInterfaces.Tests
{
    // 121 CADfusion.API: the send queue's batches (as 145's ApiController builds it) and the coalescing of polled
    // call updates before they are pushed.
    public class CADfusionQueueTests
    {
        [Fact]
        public void ABatchHoldsAtMostTheChunkSize()
        {
            var aggregator = new CleanChunkAggregator(10, 2);
            for (int i = 0; i < 5; i++)
                aggregator.TryAdd(new CADfusionMessageWithSendInformation { Message = new CADfusionMessage() });

            var checker = new NullCADfusionMessageConflictChecker();
            Assert.Equal(2, aggregator.Take(default(System.Threading.CancellationToken), checker).Count());
            Assert.Equal(2, aggregator.Take(default(System.Threading.CancellationToken), checker).Count());
            Assert.Single(aggregator.Take(default(System.Threading.CancellationToken), checker));
        }

        [Fact]
        public void CoalescedUpdatesKeepTheNewerCustomFieldValue()
        {
            var older = new CADCall { UniqueId = "C1" };
            older.Custom["Beat"] = "12";
            var newer = new CADCall { UniqueId = "C1" };
            newer.Custom["Beat"] = "14";

            CADCall merged = CallCoalescing.Coalesce(new[] { older, newer }).Single();
            Assert.Equal("14", merged.Custom["Beat"].Value);
        }
    }
}
