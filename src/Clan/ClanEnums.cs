namespace Evdebex.Clan
{
    /// <summary>
    /// A clan's matching state, stored as its number.
    /// </summary>
    public enum MatchingState
    {
        None = 0,
    }

    /// <summary>
    /// A member's grade in the clan, stored as its number.
    /// </summary>
    public enum ClanMemberGrade
    {
        None = 0,
    }

    /// <summary>
    /// How a member joined the clan, stored as its number.
    /// </summary>
    public enum ClanJoinType
    {
        None = 0,
    }
}
