/*
 * Converts a raw reading to a value on a 4–20 mA scale whose ends map to the two values given to
 * the constructor.
 */
namespace dPanel.Utility
{
    public class Scale_4_20
    {
        const double CalibA = 0;
        const double CalibB = 0.02;
        const double CalibC = 0;
        const double Min = 4;
        const double Max = 20;
        const double FullScale420 = 16;

        private double m_v4ma = 0;
        private double m_v20ma;

        public Scale_4_20(double v4, double v20)
        {
            m_v4ma = v4;
            m_v20ma = v20;
        }

        public double getScaledFromRaw(double raw)
        {
            /*transform according to the following equation
               Scaled = A + B*raw + C*raw*raw
              and linearise */

            double Scaled = CalibA + (CalibB * raw) + (CalibC * raw * raw);
            // Scaled is taken as mA and mapped linearly, so 4 gives m_v4ma and 20 gives m_v20ma.
            // Raw 600 gives 12 mA, which lands halfway between them.
            double volts = m_v4ma - (((m_v20ma - m_v4ma) / FullScale420) * (Min - Scaled));

            return volts;
        }
    }
}
