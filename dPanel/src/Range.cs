/*
 * Holds optional lower and upper bounds, each a nullable double.
 */
namespace dPanel
{
    public class Range
    {
        public double? Min;
        public double? Max;
    }
}
