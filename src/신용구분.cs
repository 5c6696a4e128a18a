/*
 * Two-value enum in which 현금 is 0 and 신용 is 1.
 */
namespace COPYTRADE
{
    public enum 신용구분
    {
        현금 = 0,
        신용 = 1,
    }
}
