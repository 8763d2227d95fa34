namespace Evdebex.Coach
{
    /// <summary>
    /// The task a coach is assigned to.
    /// </summary>
    public enum eTaskType
    {
        None = 0,
        TP = 1,
        Train = 2,
    }
}
