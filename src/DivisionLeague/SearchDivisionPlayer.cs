namespace Evdebex.DivisionLeague
{
    /// <summary>
    /// A player of the division search list, ordered by trophy.
    /// </summary>
    public class SearchDivisionPlayer
    {
        public int trophy;
        public long member_idx;

        public SearchDivisionPlayer(int trophy, long memberIdx)
        {
            this.trophy = trophy;
            this.member_idx = memberIdx;
        }
    }

    /// <summary>
    /// A player found by the division search.
    /// </summary>
    public class SearchUserProfile
    {
        public long MemberIdx { get; set; }
        public int Trophy { get; set; }
    }
}
