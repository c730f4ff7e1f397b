using UnityEngine;
using System;
using System.Collections.Generic;

public class checkRanges : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	//this function is called when the player clicks away the workers menu
	public static void checkEarningRangeIncrease()
	{
		// One call drops at most three digits and raises earningRange by one, so an earning still
		// at a trillion or more needs further calls.
		List<char> earningInChar = new List<char>(startup.earning.ToString().ToCharArray());
		//if the earning is smaller than 1 trillion and earningRange is one...
		if(startup.earning < 1000000000000 && startup.earningRange == 1)
		{
			//reset it
			startup.earningRange = 1;
			//and set the PrefS earningRange to the earningRange amount
			PlayerPrefs.SetInt("earningRange", startup.earningRange);
		}
		//otherwise if it is above it...
		else if(startup.earning >= 1000000000000 && startup.earningRange >= 1)
		{
			//pops the last three digits
			earningInChar.RemoveRange(earningInChar.Count - 3, 3);
			//and passes the value on to the earning amount
			startup.earning = Convert.ToInt64(new string(earningInChar.ToArray()));
			//increase the range
			startup.earningRange += 1;
			//save those to the PrefS
			PlayerPrefs.SetString("earning", startup.earning.ToString());
			// Both values are saved in the same call, so the stored earning and earningRange stay
			// in step.
			PlayerPrefs.SetInt("earningRange", startup.earningRange);
			print("earningRange increased to: " + startup.earningRange);
		}
	}

	//takes values from the price in question and the whichPriceRange it currently has
	//calculates the price and has the chance to increase the range the price in question has, i.e. the it's money type
	public static int checkPriceRangeIncrease(long priceToCheck, int whichPriceRange)
	{
		// The test uses the price after startup.buyMultiplier compounding cycles. Only the
		// returned range grows; popping the price itself is left to the caller.
		long price = calculatePrice.calculate(priceToCheck, startup.buyMultiplier, whichPriceRange);
		if(price >= 1000000000000 && whichPriceRange >= 1)
		{
			whichPriceRange += 1;
			print("whichPriceRange is now " + whichPriceRange);
			return whichPriceRange;
		}
		//if it is not then just return the one it was passed on
		else
			return whichPriceRange;
	}

	//takes the earning value and its earning range passed on and checks whether it's as big as trillion
	//if yes it pops off the last three digits and increases that value's earning range
	//otherwise nothing happens, does NOT use PlayerPrefS, must be called manually from the script before PlayerPrefs.Set
	public static void checkCategoryEarningRangeIncrease(ref long whichEarning, int whichEarningRange)
	{
		// whichEarningRange is a value copy, so a bump is reported through startup.rangesToAdd,
		// which the caller must add and then reset.
		List<char> whichEarningInChar = new List<char>(whichEarning.ToString().ToCharArray());
		//if the category's earning value is smaller than 1 trillion and earningRange is one...
		if(whichEarning < 1000000000000 && whichEarningRange == 1)
		{
			//reset it
			whichEarningRange = 1;
		}
		//otherwise if it is above it...
		else if(whichEarning >= 1000000000000 && whichEarningRange >= 1)
		{
			//pops the last three digits
			whichEarningInChar.RemoveRange(whichEarningInChar.Count - 3, 3);
			//and passes the value on to the earning amount
			whichEarning = Convert.ToInt64(new string(whichEarningInChar.ToArray()));
			//increase the range
			startup.rangesToAdd = 1;
		}
	}

	//the same check for the four categories at once, each one's range increased when its earning was popped
	public static void checkAllCategoriesEarningRangeIncrease()
	{
		// Clearing startup.rangesToAdd after each category keeps one category's bump from leaking
		// into the next.
		checkCategoryEarningRangeIncrease(ref startup.swordEarning, startup.swordEarningRange);
		startup.swordEarningRange += startup.rangesToAdd;
		startup.rangesToAdd = 0;
		checkCategoryEarningRangeIncrease(ref startup.bowEarning, startup.bowEarningRange);
		startup.bowEarningRange += startup.rangesToAdd;
		startup.rangesToAdd = 0;
		checkCategoryEarningRangeIncrease(ref startup.staffEarning, startup.staffEarningRange);
		startup.staffEarningRange += startup.rangesToAdd;
		startup.rangesToAdd = 0;
		checkCategoryEarningRangeIncrease(ref startup.potionEarning, startup.potionEarningRange);
		startup.potionEarningRange += startup.rangesToAdd;
		startup.rangesToAdd = 0;
	}

	//takes monetReward value and the range it has
	//calculates the price and has the chance to increase the range the price in question has, i.e. the it's money type
	public static int checkMoneyRewardRangeIncrease(long moneyRewardToCheck, int whichRange)
	{
		if(moneyRewardToCheck >= 1000000000000 && whichRange >= 1)
		{
			whichRange += 1;
			print("whichPriceRange is now " + whichRange);
			return whichRange;
		}
		//if it is not then just return the one it was passed on
		else
			return whichRange;
	}

	//this just deletes the last three digits of a value
	public static long moneyRewardPop(long moneyRewardToCheck)
	{
		// This always drops three digits, dividing by 1000. A value of three digits or fewer
		// leaves nothing to convert and throws.
		List<char> moneyRewardInChar = new List<char>(moneyRewardToCheck.ToString().ToCharArray());
		moneyRewardInChar.RemoveAt(moneyRewardInChar.Count - 1);
		moneyRewardInChar.RemoveAt(moneyRewardInChar.Count - 1);
		moneyRewardInChar.RemoveAt(moneyRewardInChar.Count - 1);
		moneyRewardToCheck = Convert.ToInt64(new string(moneyRewardInChar.ToArray()));
		return moneyRewardToCheck;
	}
}
