namespace MyCalManager
{
    /// <summary>
    /// The graph window creates one of these but uses no members yet.
    /// </summary>
    public class GraphDataSet
    {
    }
}
