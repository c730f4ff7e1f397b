using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

/// <summary>
/// These helpers pair a value under 1000000000000 with a range. Digits are cut and never rounded,
/// so 12399 shows as 12.39 K$.
/// </summary>
public class checkUnits : MonoBehaviour {

	//checks the moneyRange and eventually changes the amount of zeroes displayed as well as the font size
	public static void checkUnitChange(Text moneyText)
	{
		//creates the money Array
		long[] moneyArr = getLongArray.getArr(startup.money);

		//goes through all cases saving money amounts that replace numbers with commas and fonts with units
		if(startup.money < 10000 && startup.moneyRange == 1)
		{	
			// In range 1 the K$ and M$ bands apply below 1000000000; from there up the unit comes
			// from startup.moneyUnits[moneyRange - 1]. Money of a trillion or more, or under
			// 1000000000 in a higher range, matches no branch and leaves the text as it was.
			moneyText.text = startup.money + " $";
		}	
		else if(startup.money >= 10000 && startup.money < 100000 && startup.moneyRange == 1)
		{
			moneyText.text = moneyArr[0] + "" + moneyArr[1] + "." + moneyArr[2] + moneyArr[3] + " K$";
		}
		else if(startup.money >= 100000 && startup.money < 1000000 && startup.moneyRange == 1)
		{
			moneyText.text = moneyArr[0] + "" + moneyArr[1] + "" + moneyArr[2] + "." + moneyArr[3] + moneyArr[4] + " K$";
		}
		else if(startup.money >= 1000000 && startup.money < 10000000 && startup.moneyRange == 1)
		{
			moneyText.text = moneyArr[0] + "." + moneyArr[1] + moneyArr[2] + " M$";
		}
		else if(startup.money >= 10000000 && startup.money < 100000000 && startup.moneyRange == 1)
		{
			moneyText.text = moneyArr[0] + "" + moneyArr[1] + "." + moneyArr[2] + moneyArr[3] + " M$";
		}
		else if(startup.money >= 100000000 && startup.money < 1000000000 && startup.moneyRange == 1)
		{
			moneyText.text = moneyArr[0] + "" + moneyArr[1] + "" + moneyArr[2] + "." + moneyArr[3] + moneyArr[4] + " M$";
		}
		else if(startup.money >= 1000000000 && startup.money < 10000000000 && startup.moneyRange >= 1)
		{
			// For example, 2500000000 shows as 2.50 followed by the unit at moneyRange - 1, and
			// 123456789012 shows as 123.45 with that unit.
			moneyText.text = moneyArr[0] + "." + moneyArr[1] + moneyArr[2] + startup.moneyUnits[startup.moneyRange - 1];
		}
		else if(startup.money >= 10000000000 && startup.money < 100000000000 && startup.moneyRange >= 1)
		{
			moneyText.text = moneyArr[0] + "" + moneyArr[1] + "." + moneyArr[2] + moneyArr[3] + startup.moneyUnits[startup.moneyRange - 1];
		}
		else if(startup.money >= 100000000000 && startup.money < 1000000000000 && startup.moneyRange >= 1)
		{
			moneyText.text = moneyArr[0] + "" + moneyArr[1] + "" + moneyArr[2] + "." + moneyArr[3] + moneyArr[4] + startup.moneyUnits[startup.moneyRange - 1];
		}
	}

	//basically same as above but is used to grab the money value for the leader board: it returns the main Score Value only with only max 4 decimal points
	//while being passed as a long, otherwise the leader board only takes 4/5 or 6 decimals depending on the money value
	public static long returnMoneyForLeaderboard()
	{
		string moneyValue = string.Empty;
		long[] moneyArr = getLongArray.getArr(startup.money);
		// Each band keeps the digits above the millions, which equals money / 1000000:
		// 123456789012 gives 123456, and 1234567890 gives 1234. The range is ignored.
		if(startup.money >= 100000000000 && startup.money <= 999999999999)
		{
			moneyValue += moneyArr[0] + "" + moneyArr[1] + "" + moneyArr[2] + "" + moneyArr[3] + "" + moneyArr[4] + moneyArr[5] + "";
		}

		else if(startup.money >= 10000000000 && startup.money <= 99999999999)
		{
			moneyValue += moneyArr[0] + "" + moneyArr[1] + "" + moneyArr[2] + "" + moneyArr[3] + moneyArr[4] + "";
		}
		
		else if(startup.money >= 1000000000 && startup.money <= 9999999999)
		{
			moneyValue += moneyArr[0] + "" + moneyArr[1] + "" + moneyArr[2] + moneyArr[3] + "";
		}

		//below a billion (after a hero is bought, say) the score is still counted in millions
		else
		{
			moneyValue += startup.money / 1000000;
		}
		// Money under 1000000 scores 0.
		return Convert.ToInt64(moneyValue);
	}

	//checks which earnings type the money production value is supposed to be displayed as
	public static void productionUnitsCheck(long prodEarning, Text prodText)
	{
		// This takes no range, so the units are fixed as K, M and B per second. Values from
		// 10000000000 up, or under 10000, print in full.
		long[] prodEarningArr = getLongArray.getArr(prodEarning);
		if(prodEarning >= 10000 && prodEarning < 100000)
		{
			prodText.text = prodEarningArr[0] + "" + prodEarningArr[1] + "." + prodEarningArr[2] + prodEarningArr[3] + "K$/sec";
		}
		else if(prodEarning >= 100000 && prodEarning < 1000000)
		{
			prodText.text = prodEarningArr[0] + "" + prodEarningArr[1] + "" + prodEarningArr[2] + "." + prodEarningArr[3] + prodEarningArr[4] + "K$/sec";
		}
		else if(prodEarning >= 1000000 && prodEarning < 10000000)
		{
			prodText.text = prodEarningArr[0] + "." + prodEarningArr[1] + prodEarningArr[2] + "M$/sec";
		}
		else if(prodEarning >= 10000000 && prodEarning < 100000000)
		{
			prodText.text = prodEarningArr[0] + "" + prodEarningArr[1] + "." + prodEarningArr[2] + prodEarningArr[3] + "M$/sec";
		}
		else if(prodEarning >= 100000000 && prodEarning < 1000000000)
		{
			prodText.text = prodEarningArr[0] + "" + prodEarningArr[1] + "" + prodEarningArr[2] + "." + prodEarningArr[3] + prodEarningArr[4] + "M$/sec";
		}
		else if(prodEarning >= 1000000000 && prodEarning < 10000000000)
		{
			prodText.text = prodEarningArr[0] + "." + prodEarningArr[1] + prodEarningArr[2] + "B$/sec";
		}
		else
		{
			prodText.text = prodEarning + "$/sec";
		}
	}

	//checks which earnings type the general earning value is supposed to be displayed as, using money units
	public static void earningUnitsCheck(Text earningText)
	{
		// These are the same bands as checkUnitChange with a "/s" suffix, but unmatched earnings
		// print in full instead of leaving the text unchanged.
		long[] earningArr = getLongArray.getArr(startup.earning);
		if(startup.earning >= 10000 && startup.earning < 100000 && startup.earningRange == 1)
		{
			earningText.text = earningArr[0] + "" + earningArr[1] + "." + earningArr[2] + earningArr[3] + " K$/s";
		}
		else if(startup.earning >= 100000 && startup.earning < 1000000 && startup.earningRange == 1)
		{
			earningText.text = earningArr[0] + "" + earningArr[1] + "" + earningArr[2] + "." + earningArr[3] + earningArr[4] + " K$/s";
		}
		else if(startup.earning >= 1000000 && startup.earning < 10000000 && startup.earningRange == 1)
		{
			earningText.text = earningArr[0] + "." + earningArr[1] + earningArr[2] + " M$/s";
		}
		else if(startup.earning >= 10000000 && startup.earning < 100000000 && startup.earningRange == 1)
		{
			earningText.text = earningArr[0] + "" + earningArr[1] + "." + earningArr[2] + earningArr[3] + " M$/s";
		}
		else if(startup.earning >= 100000000 && startup.earning < 1000000000 && startup.earningRange == 1)
		{
			earningText.text = earningArr[0] + "" + earningArr[1] + "" + earningArr[2] + "." + earningArr[3] + earningArr[4] + " M$/s";
		}
		else if(startup.earning >= 1000000000 && startup.earning < 10000000000 && startup.earningRange >= 1)
		{
			earningText.text = earningArr[0] + "." + earningArr[1] + earningArr[2] + startup.moneyUnits[startup.earningRange - 1] + "/s";
		}
		else if(startup.earning >= 10000000000 && startup.earning < 100000000000 && startup.earningRange >= 1)
		{
			earningText.text = earningArr[0] + "" + earningArr[1] + "." + earningArr[2] + earningArr[3] + startup.moneyUnits[startup.earningRange - 1] + "/s";
		}
		else if(startup.earning >= 100000000000 && startup.earning < 1000000000000 && startup.earningRange >= 1)
		{
			earningText.text = earningArr[0] + "" + earningArr[1] + "" + earningArr[2] + "." + earningArr[3] + earningArr[4] + startup.moneyUnits[startup.earningRange - 1] + "/s";
		}
		else
		{
			earningText.text = startup.earning + "$/s";
		}
	}

	//checks if the popped earning value corresponds to the moneyUnits or not, if not it uses number popping to equalise the two
	public static long checkEarningPop()
	{
		// This brings earning into money's range by removing three digits per range of difference:
		// earning 7500000 in range 1 against moneyRange 3 gives 7. startup.earning itself is not
		// changed.
		if(startup.earningRange < startup.moneyRange)
		{
			List<char> earNeedPop = new List<char>(startup.earning.ToString().ToCharArray());
			int range = startup.moneyRange - startup.earningRange;
			for(int i = 0; i <range; i++)
			{
				//only removes last three digits if whole Array has more than three
				if(earNeedPop.Count > 3)
				{
						// Stopping at three digits keeps at least one digit for the conversion
						// below.
						earNeedPop.RemoveRange(earNeedPop.Count - 3, 3);
				}
			}
			long popped = Convert.ToInt64(new string(earNeedPop.ToArray()));
			return popped;
		}
		else 
		{
			return startup.earning;
		}
	}

	//checks the popping of the base tap with the given range
	public static long checkEarnOnClickPop(long earnOnClick, int range)
	{
		// The same pop is applied to a per-tap amount, measured from its own range; ballTap passes
		// a quarter of earning with earningRange.
		if(range < startup.moneyRange)
		{
			List<char> earNeedPop = new List<char>(earnOnClick.ToString().ToCharArray());
			int checker = startup.moneyRange - range;
			for(int i = 0; i < checker; i++)
			{
				//only removes last three digits if whole Array has more than three
				if(earNeedPop.Count > 3)
				{
						earNeedPop.RemoveRange(earNeedPop.Count - 3, 3);
				}
			}
			long popped = Convert.ToInt64(new string(earNeedPop.ToArray()));
			return popped;
		}
		else 
		{
			return earnOnClick;
		}
	}

	//same as 'units' but for other categories, such as the one from shop earnings, etc., also needs range to be passed
	public static string categoryEarningUnitsCheck(long whichEarning, int whichEarningRange)
	{
		// The text is returned instead of written, so one formatter serves every category label.
		long[] whichEarningArr = getLongArray.getArr(whichEarning);
		string returnText = string.Empty;

		if(whichEarning >= 10000 && whichEarning < 100000 && whichEarningRange == 1)
		{
			returnText = whichEarningArr[0] + "" + whichEarningArr[1] + "." + whichEarningArr[2] + whichEarningArr[3] + " K$/s";
		}
		else if(whichEarning >= 100000 && whichEarning < 1000000 && whichEarningRange == 1)
		{
			returnText = whichEarningArr[0] + "" + whichEarningArr[1] + "" + whichEarningArr[2] + "." + whichEarningArr[3] + whichEarningArr[4] + " K$/s";
		}
		else if(whichEarning >= 1000000 && whichEarning < 10000000 && whichEarningRange == 1)
		{
			returnText = whichEarningArr[0] + "." + whichEarningArr[1] + whichEarningArr[2] + " M$/s";
		}
		else if(whichEarning >= 10000000 && whichEarning < 100000000 && whichEarningRange == 1)
		{
			returnText = whichEarningArr[0] + "" + whichEarningArr[1] + "." + whichEarningArr[2] + whichEarningArr[3] + " M$/s";
		}
		else if(whichEarning >= 100000000 && whichEarning < 1000000000 && whichEarningRange == 1)
		{
			returnText = whichEarningArr[0] + "" + whichEarningArr[1] + "" + whichEarningArr[2] + "." + whichEarningArr[3] + whichEarningArr[4] + " M$/s";
		}
		else if(whichEarning >= 1000000000 && whichEarning < 10000000000 && whichEarningRange >= 1)
		{
			returnText = whichEarningArr[0] + "." + whichEarningArr[1] + whichEarningArr[2] + startup.moneyUnits[whichEarningRange - 1] + "/s";
		}
		else if(whichEarning >= 10000000000 && whichEarning < 100000000000 && whichEarningRange >= 1)
		{
			returnText = whichEarningArr[0] + "" + whichEarningArr[1] + "." + whichEarningArr[2] + whichEarningArr[3] + startup.moneyUnits[whichEarningRange - 1] + "/s";
		}
		else if(whichEarning >= 100000000000 && whichEarning < 1000000000000 && whichEarningRange >= 1)
		{
			returnText = whichEarningArr[0] + "" + whichEarningArr[1] + "" + whichEarningArr[2] + "." + whichEarningArr[3] + whichEarningArr[4] + startup.moneyUnits[whichEarningRange - 1] + "/s";
		}
		else
		{
			returnText = whichEarning + "$/s";
		}

		return returnText;
	}

	//specialised function to pop last three digits off what the player earned while away
	public static long checkWhatYouEarnedPop(long whatYouEarned)
	{
		// Only one step of three digits is popped, however far past a trillion the value is.
		if(whatYouEarned >= 1000000000000)
		{
			List<char> whatYouEarnedToBeKilled = new List<char>(whatYouEarned.ToString().ToCharArray());
			//goes through all zeroes en masse deleting them
			for(int h = 1; h <= 3; h++)
			{
				whatYouEarnedToBeKilled.RemoveAt(whatYouEarnedToBeKilled.Count - 1);
			}
			//converts it back to a char and eventually to a readable number
			whatYouEarned = Convert.ToInt64(new string(whatYouEarnedToBeKilled.ToArray()));
		}
		return whatYouEarned;
	}

	//builds the message of how long the player was away and what was earned, and adds the earnings to the money
	public static string whatYouEarnedUnitsCheck()
	{
		// The credited amount multiplies the popped earning by the seconds in float and rounds.
		// The message formats the unpopped earning times whole seconds in earning's own range. For
		// example, 50 per second for 3600 seconds in range 1 gives 180000 both ways.
		long whatYouEarned = (long)Mathf.Round(checkEarningPop() * (float)startup.timeDifference.TotalSeconds);
		// The (long) cast drops fractional seconds, and checkUpgradePrice may raise the shown
		// range by one through startup.rangesToAdd.
		string whatYouEarnedCorrectFormat = calculatePrice.checkUpgradePrice(startup.earning * (long)startup.timeDifference.TotalSeconds, startup.earningRange);
		float hourVariable = 0;
		float minVariable = 0;
		string stringNowHoursFinalMins = string.Empty;
		string showHowMuchYouEarned = string.Empty;

		hourVariable = (float)startup.timeDifference.TotalSeconds/3600;
		// Invariant culture fixes '.' as the separator, so Split gives two parts, and F3 keeps
		// three fractional digits. So 5400 seconds is "1.500", which becomes 1 hour and round(0.5
		// * 60) = 30 minutes.
		string[] toPass = hourVariable.ToString("F3", System.Globalization.CultureInfo.InvariantCulture).Split('.');
		hourVariable = float.Parse(toPass[0]);
		// Minutes taken from three decimals of an hour move in steps of 3.6 seconds before
		// rounding.
		minVariable = Mathf.Round((float.Parse(toPass[1])/1000)*60);
		//a fraction that rounds up to 60 minutes is the next whole hour
		if(minVariable == 60)
		{
			hourVariable++;
			minVariable = 0;
		}
		//if longer than one hour
		if(minVariable > 0 && minVariable < 60 && hourVariable > 1)
		{
				stringNowHoursFinalMins = hourVariable + " hours " + minVariable + " minutes";
		}
		else if(minVariable > 0 && minVariable < 60 && hourVariable == 1)
		{
				stringNowHoursFinalMins = hourVariable + " hour " + minVariable + " minutes";
		}
		//if shorther than one hour
		else if(hourVariable == 0 && minVariable > 1)
		{
				stringNowHoursFinalMins = minVariable + " minutes";
		}
		else if(hourVariable == 0 && minVariable == 1)
		{
				stringNowHoursFinalMins = minVariable + " minute";
		}
		else if(minVariable == 0 && hourVariable >= 1)
		{
				// This covers whole hours with no minutes, such as 7200 seconds giving "2 hours".
				stringNowHoursFinalMins = hourVariable + (hourVariable > 1 ? " hours" : " hour");
		}
		//if amount smaller than a minute
		else if(hourVariable == 0 && minVariable < 1)
		{
				// About half a minute or less rounds to 0 minutes and ends up here.
				stringNowHoursFinalMins = "less than a minute";
		}
		showHowMuchYouEarned = "You were away for " + stringNowHoursFinalMins + " and earned " + whatYouEarnedCorrectFormat;
		// Only the popped amount is credited, and money is saved at once.
		startup.money = startup.money + checkWhatYouEarnedPop(whatYouEarned);
		PlayerPrefs.SetString("money", startup.money.ToString());
		return showHowMuchYouEarned;
	}

	//checks for the given value which unit type the number should be with the given range
	//if another measure than range is needed just pass on a new check int value which also fulfills the conditions of the function
	public static string checkMoneyRewardUnits(long money, int range)
	{
		// These are the same bands as checkUnitChange for any value and range, returned as text.
		// Unmatched values print in full with "$" and no space.
		long[] moneyArr = getLongArray.getArr(money);
		string returnText = string.Empty;
		if(money >= 10000 && money < 100000 && range == 1)
		{
			returnText = moneyArr[0] + "" + moneyArr[1] + "." + moneyArr[2] + moneyArr[3] + " K$";
		}
		else if(money >= 100000 && money < 1000000 && range == 1)
		{
			returnText = moneyArr[0] + "" + moneyArr[1] + "" + moneyArr[2] + "." + moneyArr[3] + moneyArr[4] + " K$";
		}
		else if(money >= 1000000 && money < 10000000 && range == 1)
		{
			returnText = moneyArr[0] + "." + moneyArr[1] + moneyArr[2] + " M$";
		}
		else if(money >= 10000000 && money < 100000000 && range == 1)
		{
			returnText = moneyArr[0] + "" + moneyArr[1] + "." + moneyArr[2] + moneyArr[3] + " M$";
		}
		else if(money >= 100000000 && money < 1000000000 && range == 1)
		{
			returnText = moneyArr[0] + "" + moneyArr[1] + "" + moneyArr[2] + "." + moneyArr[3] + moneyArr[4] + " M$";
		}
		else if(money >= 1000000000 && money < 10000000000 && range >= 1)
		{
			returnText = moneyArr[0] + "." + moneyArr[1] + moneyArr[2] + startup.moneyUnits[range -1];
		}
		else if(money >= 10000000000 && money < 100000000000 && range >= 1)
		{
			returnText = moneyArr[0] + "" + moneyArr[1] + "." + moneyArr[2] + moneyArr[3] + startup.moneyUnits[range - 1];
		}
		else if(money >= 100000000000 && money < 1000000000000 && range >= 1)
		{
			returnText = moneyArr[0] + "" + moneyArr[1] + "" + moneyArr[2] + "." + moneyArr[3] + moneyArr[4] + startup.moneyUnits[range - 1];
		}
		else
		{
			returnText = money + "$";
		}
		return returnText;
	}

}
