/*
 * Declares an empty class in the Graph namespace with no members.
 */
namespace JALLEZA.Graph
{
    class SolidColorBrush
    {
        public SolidColorBrush()
        {
        }
    }
}
