/*
 * Checks TempOrderQueue's pending buy and sell queues. CleanupOld drops an entry backdated past
 * the default age but keeps a fresh one. A dequeue by code and quantity takes the first match and
 * leaves the rest in their queued order. Both tests use the static queues.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;

namespace COPYTRADE.Tests
{
    /// <summary>The pending-order queue's cleanup, as the viewer's timer runs it.</summary>
    [Collection("static")]
    public class GiveUpTests
    {
        [Fact]
        public void PendingOrderOlderThanTheDefaultAgeIsDroppedWhileAJustQueuedOneStillMatches()
        {
            TempOrderQueue.Enqueue매수("000660", 3, "B");
            TempOrderQueue.Enqueue매수("000660", 3, "C");
            // No public member sets 생성시각, so the test reads the private static 매수큐 by reflection
            // and edits the queued object in place.
            var 큐 = (Queue<TempOrder>)typeof(TempOrderQueue).GetField("매수큐", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            큐.First(t => t.운전자 == "B").생성시각 = DateTime.Now.AddSeconds(-31);
            TempOrderQueue.CleanupOld();
            // B was queued first and would come out before C, so getting C shows B was removed.
            Assert.Equal("C", TempOrderQueue.Dequeue매수("000660", 3)?.운전자);
        }

        [Fact]
        public void TakingAMatchLeavesTheSkippedOrdersAheadOfTheLaterOnes()
        {
            TempOrderQueue.Enqueue매도("005380", 1, "A");
            TempOrderQueue.Enqueue매도("035720", 2, "B");
            TempOrderQueue.Enqueue매도("005380", 1, "C");
            // B sits between the two 005380 entries; taking it first and then getting A before C
            // shows the skipped entry kept its place.
            Assert.Equal("B", TempOrderQueue.Dequeue매도("035720", 2)?.운전자);
            Assert.Equal("A", TempOrderQueue.Dequeue매도("005380", 1)?.운전자);
            Assert.Equal("C", TempOrderQueue.Dequeue매도("005380", 1)?.운전자);
        }
    }
}
