// Stands in for the VelviDor.PriorityQueue library, which is not served.
// It holds only the member the add-in calls: the parameterless constructor.
namespace VelviDor.PriorityQueue
{
    public class PriorityQueue<T>
    {
    }
}
