/*
 * Holds one order: its 주문번호 and 원주문번호, side, price type, prices, quantities and the 운전자 it belongs
 * to. The full constructor needs a non-null JM and copies 종목코드 and 종목명 from it. It also starts
 * 수정가능수량 equal to 미체결수량 and stamps 생성시각, while the empty constructor leaves all defaults. After
 * construction, 수정가능수량 moves on its own through 수정가능수량조정.
 */
using System;

namespace COPYTRADE
{
    public class NONE
    {
        public JM jm { get; set; }
        public string 종목코드 { get; set; }
        public string 종목명 { get; set; }
        public string 주문번호 { get; set; }
        public string 원주문번호 { get; set; }
        public string 매도수구분 { get; set; }
        public string 호가유형코드 { get; set; }
        public long 주문가격 { get; set; }
        public long 주문수량 { get; set; }
        public long 체결수량 { get; set; }
        public long 체결가격 { get; set; }
        public long 미체결수량 { get; set; }
        public long 수정가능수량 { get; set; }
        public string 운전자 { get; set; }
        public DateTime 생성시각 { get; set; }

        public NONE()
        {
        }

        public NONE(JM _jm, string _주문번호, string _원주문번호, string _매도수구분, string _호가유형코드,
            long _주문가격, long _주문수량, long _체결수량, long _미체결수량, string _운전자 = null)
        {
            this.jm = _jm;
            종목코드 = jm.종목코드;
            종목명 = jm.종목명;
            주문번호 = _주문번호;
            원주문번호 = _원주문번호;
            매도수구분 = _매도수구분;
            호가유형코드 = _호가유형코드;
            주문가격 = _주문가격;
            주문수량 = _주문수량;
            체결수량 = _체결수량;
            미체결수량 = _미체결수량;
            수정가능수량 = _미체결수량;
            운전자 = _운전자 ?? "";
            생성시각 = DateTime.Now;
        }

        /// <summary>
        /// 1 adds, 0 sets, −1 subtracts and any other value does nothing. For example, from 10,
        /// (−1, 3) gives 7 and (0, 5) gives 5, with no clamp at zero.
        /// </summary>
        public void 수정가능수량조정(int _isUpDwnFix, long _value)
        {
            if (_isUpDwnFix == 1)
            {
                수정가능수량 += _value;
            }
            else if (_isUpDwnFix == 0)
            {
                수정가능수량 = _value;
            }
            else if (_isUpDwnFix == -1)
            {
                수정가능수량 -= _value;
            }
        }
    }
}
