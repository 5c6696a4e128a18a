namespace COPYTRADE.Xing
{
    /// <summary>
    /// Chart data handed to the chart delegates of ClassLS; no chart query fills it yet.
    /// </summary>
    public class ChartItems
    {
    }
}
