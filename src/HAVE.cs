/*
 * Keeps the figures of one held position and updates them in place. SetHave fills every field from
 * a JM and raw values. The adjust methods add signed deltas to the two quantities. 현재가적용 rebuilds
 * valuation, profit and return rate from a price, using the current 보유수량 and 매입금액, so quantity
 * changes should come first. Both SetHave and 현재가적용 take 0.18 off the return rate.
 */
using System;

namespace COPYTRADE
{
    public class HAVE
    {
        public JM jm { get; set; }
        public string 종목명 { get; set; }                     // 000000 : 종목명
        public 신용구분 신용구분 { get; set; } = 신용구분.현금; // 000001 : 신용구분
        public long 보유수량 { get; set; } = 0L;              // 000003 : 보유수량
        public long 매도가능수량 { get; set; } = 0L;              // 000004 : 매도가능수량
        public long 평균매수단가 { get; set; } = 0L;              // 000005 : 평균매수단가
        public long 매입금액 { get; set; } = 0L;              // 000006 : 매입금액
        public long 평가금액 { get; set; } = 0L;              // 000007 : 평가금액
        public long 평가손익 { get; set; } = 0L;              // 000008 : 평가손익
        public double 수익률 { get; set; } = 0;                  // 000009 : 수익률
        /// <summary>
        /// Both credit dates stay at DateTime.MaxValue unless SetHave parses them. On a reused
        /// instance, a text that does not parse keeps the earlier date.
        /// </summary>
        public DateTime 신용일자 { get; set; } = DateTime.MaxValue;     // 000011 : 신용일자
        public DateTime 만기일자 { get; set; } = DateTime.MaxValue;     // 00014 : 만기일자
        public long 신용금액 { get; set; } = 0L;                 // 00009 : 신용금액
        public long 신용이자 { get; set; } = 0L;                 // 00010 : 신용이자
        public string 운전자 { get; set; } = "";

        public void SetHave(JM _jm, 신용구분 _신용구분, long _보유수량, long _매도가능수량, long _평균매수단가, long _매입금액, long _평가금액, long _평가손익, double _수익률,
            string _대출일자, string _만기일자, long _신용금액, long _신용이자, string _운전자 = "")
        {
            this.jm = _jm;
            // _jm must be non-null because its members are read here. When isNxt is set, the name
            // gets an "N " prefix.
            this.종목명 = _jm.isNxt ? "N " + jm.종목명 : jm.종목명;
            this.신용구분 = _신용구분;                // 000001 : 신용구분
            this.보유수량 = _보유수량;               // 000003 : 보유수량
            this.매도가능수량 = _매도가능수량;         // 000004 : 매도가능수량
            this.평균매수단가 = _평균매수단가;         // 000005 : 평균매수단가
            this.매입금액 = _매입금액;               // 000006 : 매입금액
            this.평가금액 = _평가금액;               // 000007 : 평가금액
            this.평가손익 = _평가손익;               // 000008 : 평가손익
            // The incoming rate is shifted down without truncation, e.g. 5.00 becomes 4.82.
            this.수익률 = _수익률 - 0.18;                   // 000009 : 수익률
            DateTime tmp;
            if (DateTime.TryParseExact(_대출일자, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out tmp))
                this.신용일자 = tmp;
            if (DateTime.TryParseExact(_만기일자, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out tmp))
                this.만기일자 = tmp;
            this.신용금액 = _신용금액;               // 00009 : 신용금액
            this.신용이자 = _신용이자;               // 00010 : 신용이자
            this.운전자 = _운전자 ?? "";
        }

        public void 매도가능수량조정(long _가감수량)
        {
            this.매도가능수량 += _가감수량;
        }

        public void 보유수량조정(long _가감수량)
        {
            this.보유수량 += _가감수량;
        }

        /// <summary>
        /// Example: 보유수량 10, price 1,100 and 매입금액 10,000 give 평가금액 11,000, 평가손익 1,000 and 수익률 110 −
        /// 100 − 0.18 = 9.82.
        /// </summary>
        public void 현재가적용(long _현재가)
        {
            this.평가금액 = this.보유수량 * _현재가;
            this.평가손익 = this.평가금액 - this.매입금액;
            // Without a positive quantity the rate is set to 0 rather than computed from 매입금액.
            if (this.보유수량 > 0)
            {
                this.수익률 = (double)this.평가금액 / (double)this.매입금액 * 100.0d - 100.0d - 0.18;
                // Truncates toward zero at two decimals: 9.8271 becomes 9.82 and −1.2389 becomes
                // −1.23.
                this.수익률 = Math.Truncate(this.수익률 * 100.0d) / 100.0d;
            }
            else
                this.수익률 = 0;
        }
    }
}
