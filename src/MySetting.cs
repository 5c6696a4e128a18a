/*
 * Holds static login, account and restart settings shared across the program. It also chooses KRX
 * or NXT by the time of day and adjusts limit-order prices against a stock's upper and lower
 * limits in MyGlobal.jmDic, stepping by ticks through HOGASYS.
 */
using System;

namespace COPYTRADE
{
    public static class MySetting
    {
        public static string 임시자동로그인 { get; set; }
        public static string 임시실서버여부 { get; set; }
        public static bool 이베스트실서버여부 { get; set; }
        public static string 이베스트아이디 { get; set; }
        public static string 이베스트아이디tmp { get; set; }
        public static string 이베스트비밀번호 { get; set; }
        public static string 이베스트인증비밀번호 { get; set; }
        public static string ebestIDpad { get; set; }
        public static string 임시계좌번호 { get; set; }
        public static string 임시계좌비밀번호 { get; set; }
        public static bool 자동리스타트여부 { get; set; }
        public static DateTime 마지막자동리스타트일자 { get; set; }
        public static bool 자동리스타트여부읽어옴 { get; set; }
        /// <summary>
        /// The bounds are strict: at 10:00 it returns KRX, while at exactly 08:51:00 or at 16:00 it
        /// returns NXT.
        /// </summary>
        public static string 현재거래소확인()
        {
            if (시각0851 < DateTime.Now && DateTime.Now < 시각1539) // 08:51~15:39 사이는 KRX
            {
                return "KRX";
            }
            else
            {
                return "NXT";
            }
        }

        /// <summary>
        /// Both times are computed once, from the date at the moment this class is first
        /// initialized.
        /// </summary>
        internal static DateTime 시각0851 = DateTime.Now.Date.AddMinutes(8 * 60 + 51);
        internal static DateTime 시각1539 = DateTime.Now.Date.AddMinutes(15 * 60 + 39);

        // NXT 프리마켓에서 상/하한가 지정가 주문이 거부되는 것에 대응하는 설정
        public static bool NXT프리_상하한가금지 { get; set; } = false;
        // 몇 틱 안쪽으로 당길지
        public static int NXT프리_대체틱수 { get; set; } = 0;
        // 호가단위 "틱" 만큼 가격을 아래/위로 이동
        private static long 틱아래(long _price, int _tick)
        {
            // Each step goes 1 below the current price and passes the result through
            // HOGASYS.PriseViDwn; the loop stops once the price is 1 or less, and a tick count of
            // 0 or less returns the price unchanged.
            for (int i = 0; i < _tick && _price > 1; i++) _price = HOGASYS.PriseViDwn(_price - 1);
            return _price;
        }
        private static long 틱위(long _price, int _tick)
        {
            // Like 틱아래 but upward through HOGASYS.PriseViUp, with no bound on the price.
            for (int i = 0; i < _tick; i++) _price = HOGASYS.PriseViUp(_price + 1);
            return _price;
        }

        // 상한가를 넘는 주문가는 상한가로, 하한가 미만 주문가는 하한가로 보정 (지정가 주문만)
        public static long 호가범위캡(string _종목코드, string _매도수구분, string _호가유형코드, long _주문가)
        {
            // Example: with an upper limit of 10,000, a limit order at 10,500 becomes 10,000 and
            // is logged. A limit of 0 skips that side, and an unknown code or a price already in
            // range returns the price unchanged without logging.
            if (_호가유형코드 != "00") return _주문가;      // 지정가 주문만 상/하한 범위 대상
            if (!(_주문가 > 0)) return _주문가;
            // A leading 'A' is stripped before lookup, so "A123456" is looked up as "123456".
            string code = (_종목코드 ?? "").TrimStart('A');
            if (!MyGlobal.jmDic.TryGetValue(code, out JM jm) || jm == null) return _주문가;
            long 보정가 = _주문가;
            if (jm.상한가 > 0 && 보정가 > jm.상한가) 보정가 = jm.상한가;
            else if (jm.하한가 > 0 && 보정가 < jm.하한가) 보정가 = jm.하한가;
            if (보정가 == _주문가) return _주문가;
            MyGlobal.RunEventTrProcess("[상하한가캡] " + jm.종목명 + "(" + code + ") " + (_매도수구분 == "1" ? "매도" : "매수")
                + " " + string.Format("{0:N0} → {1:N0} (상한가:{2:N0} 하한가:{3:N0} — 범위 밖 주문 거부 방지)", _주문가, 보정가, jm.상한가, jm.하한가));
            return 보정가;
        }

        // 프리 시간대(08:51 이전) NXT 지정가 주문이 상/하한가이면 N틱 안쪽으로 보정
        public static long NXT프리_가격보정(string _거래소, string _종목코드, string _매도수구분, string _호가유형코드, long _주문가)
        {
            // Acts only when the setting is on, the exchange is NXT, the order is a limit order
            // with a positive price, and the time is before 08:51.
            if (!NXT프리_상하한가금지) return _주문가;
            if (_거래소 != "NXT") return _주문가;
            if (_호가유형코드 != "00") return _주문가;      // 지정가 주문만 대상
            if (!(_주문가 > 0)) return _주문가;
            if (DateTime.Now >= 시각0851) return _주문가;
            string code = (_종목코드 ?? "").TrimStart('A');
            if (!MyGlobal.jmDic.TryGetValue(code, out JM jm) || jm == null) return _주문가;
            int tick = NXT프리_대체틱수 > 0 ? NXT프리_대체틱수 : 1;     // 기본 1틱 안쪽
            long pre = 0;
            string note = "";
            // Example: upper limit 10,000 with 3 ticks moves the price three ticks down from
            // 10,000. If that reaches the lower limit or below, it falls back to one tick. The
            // lower-limit case mirrors this upward.
            if (jm.상한가 > 0 && _주문가 >= jm.상한가) { pre = 틱아래(jm.상한가, tick); note = "상한가"; if (jm.하한가 > 0 && pre <= jm.하한가) pre = 틱아래(jm.상한가, 1); }
            else if (jm.하한가 > 0 && _주문가 <= jm.하한가) { pre = 틱위(jm.하한가, tick); note = "하한가"; if (jm.상한가 > 0 && pre >= jm.상한가) pre = 틱위(jm.하한가, 1); }
            // pre stays 0 when the price touches neither limit, so such orders keep their price.
            if (pre <= 0 || pre == _주문가) return _주문가;
            MyGlobal.RunEventTrProcess("[NXT프리보정] " + jm.종목명 + "(" + code + ") " + (_매도수구분 == "1" ? "매도" : "매수")
                + " " + string.Format("{0} {1:N0} → {2:N0} ({3}틱 안쪽, NXT 프리마켓 상/하한가 주문 거부 대응)", note, _주문가, pre, tick));
            return pre;
        }
    }
}
