/*
 * Pairs two public integer bounds, kept exactly as the constructor receives them.
 */
namespace AldaVio
{
    public class RangeMinMax
    {
        public int min, max;
        public RangeMinMax(int minimum, int maximum)
        {
            min = minimum;
            max = maximum;
        }
    }
}
