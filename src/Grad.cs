/*
 * Fixed point holding one city's x and y, set once and read through get_x and get_y.
 */
namespace SL_ACO.ACO
{
    class Grad
    {
        double x_os;
        double y_os;
        internal Grad(double x, double y)
        {
            x_os = x;
            y_os = y;
        }
        internal double get_x()
        {
            return x_os;
        }
        internal double get_y()
        {
            return y_os;
        }
        
    }
}
