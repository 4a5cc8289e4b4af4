/*
 * One candlestick record. Direction is 1 for a buy marker at Low, -1 for a sell marker at High,
 * and stays 0 when there is no signal.
 */
namespace ChartAnnotation.Classes
{
    public class ViewModel
    {
        public double High { get; set; }

        public double Low { get; set; }

        public double Open { get; set; }

        public double Close { get; set; }

        public double Category { get; set; }

        public double Signal { get; set; }

        public int Direction { get; set; }
    }
}
