/*
 * Carries one 운전자's reported holdings. Each 운전자보유항목 is an immutable code, average price and
 * quantity, and the snapshot adds the sender's 시각 plus a 수신시각 that the short constructor sets to
 * now. 항목들 keeps the caller's list itself, so later edits to that list show through.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace COPYTRADE
{
    public class 운전자보유항목
    {
        public string 종목코드 { get; }
        public int 평균가격 { get; }
        public int 보유수량 { get; }

        public 운전자보유항목(string _종목코드, int _평균가격, int _보유수량)
        {
            종목코드 = _종목코드;
            평균가격 = _평균가격;
            보유수량 = _보유수량;
        }
    }

    public class 운전자보유스냅샷
    {
        public string 운전자 { get; }
        public DateTime 시각 { get; }
        public DateTime 수신시각 { get; }
        public List<운전자보유항목> 항목들 { get; }

        public 운전자보유스냅샷(string _운전자, DateTime _시각, List<운전자보유항목> _항목들)
        {
            운전자 = _운전자;
            시각 = _시각;
            수신시각 = DateTime.Now;
            항목들 = _항목들;
        }

        public 운전자보유스냅샷(string _운전자, DateTime _시각, DateTime _수신시각, List<운전자보유항목> _항목들)
        {
            운전자 = _운전자;
            시각 = _시각;
            수신시각 = _수신시각;
            항목들 = _항목들;
        }
    }
}
