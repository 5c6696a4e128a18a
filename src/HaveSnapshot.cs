/*
 * Plain mutable field bag for one position's quantities, prices and credit figures, tagged with
 * 종목코드 and 운전자.
 */
using System;

namespace COPYTRADE
{
    public class HaveSnapshot
    {
        public string 종목코드;
        public string 운전자;
        public DateTime 신용일자;
        public long 보유수량;
        public long 매도가능수량;
        public long 평균매수단가;
        public long 매입금액;
        public long 신용금액;
        public long 신용이자;
    }
}
