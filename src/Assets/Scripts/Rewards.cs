/// <summary>
/// Holds four arrays passed to the constructor; arrays are references, so later changes the caller
/// makes to them also show here.
/// </summary>
public class Rewards {
    public long[] time;
    public long[] moneyReward;
    public int[] moneyRewardRange;
    public int[] premium;

    public Rewards(long[] timeArg, long[] moneyRewardArg, int[] moneyRewardRangeArg, int[] premiumArg) {
        time = timeArg;
        moneyReward = moneyRewardArg;
        moneyRewardRange = moneyRewardRangeArg;
        premium = premiumArg;
    }
}
