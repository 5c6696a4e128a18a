using System;
using System.Collections.Generic;
using Xunit;

namespace COPYTRADE.Tests
{
    /// <summary>Open-order give-up and the pending-order queue's cleanup, as the viewer's timer runs them.</summary>
    [Collection("static")]
    public class GiveUpTests
    {
        [Fact]
        public void OrderPastItsGiveUpTimeIsCancelledOnce()
        {
            var jm = new JM("005930", "삼성전자", "1", false, false, false, false, 0, 0, 70000, 91000, 49000);
            NONE none = BOYOO.미체결생성(jm, "9001", "", "2", "매수", 10, 0, 10, 70000, "00", "A");
            none.생성시각 = DateTime.Now.AddSeconds(-10);
            var log = new List<string>();
            MyGlobal.EHandlerTrProcess sink = m => log.Add(m);
            MyGlobal.EventTrProcess += sink;
            Choojong.미체결포기시간사용[0] = true;
            Choojong.미체결포기시간[0] = 5;
            try
            {
                FrmViwer.미체결포기취소();
                FrmViwer.미체결포기취소();
            }
            finally
            {
                MyGlobal.EventTrProcess -= sink;
                Choojong.미체결포기시간사용[0] = false;
                BOYOO.미체결제거("9001");
            }
            Assert.Equal(0, none.수정가능수량);
            Assert.Contains(log, m => m.StartsWith("미체결 포기: 포기시간초과"));
            Assert.Single(log, m => m.Contains("CSPAT00800"));
        }

        [Fact]
        public void PendingOrderOlderThan30SecondsNoLongerMatches()
        {
            TempOrderQueue.Enqueue매수("000660", 3, "B");
            TempOrderQueue.CleanupOld(0);
            Assert.Null(TempOrderQueue.Dequeue매수("000660", 3));
        }
    }
}
