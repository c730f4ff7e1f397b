using UnityEngine;
using System;
using System.Collections.Generic;

public class moneyFunctions : MonoBehaviour {

	//function to set the money range back to its rightful value
	public static long checkSubtraction(long tempPrice, int whichPriceRange)
	{
		//if money is between 1 billion and 1 trillion and its range is above the price's range
		//adjust the tempPrice to this size to avoid exceptions
		if(startup.money >= 1000000000 && startup.money < 1000000000000 && startup.moneyRange > whichPriceRange)
		{
			// Three digits are popped per range money is ahead of the price, but only while money
			// is from 1000000000 to under a trillion. Otherwise the price is returned unchanged.
			List<char> tempPriceInChar = new List<char>(tempPrice.ToString().ToCharArray());
			for(int i = 0; i < startup.moneyRange - whichPriceRange; i++)
			{
				//without this check the conversion throws an exception when there are no digits left
				if(tempPriceInChar.Count > 3)
				{
					tempPriceInChar.RemoveRange(tempPriceInChar.Count - 3, 3);
				}
			}
			tempPrice = Convert.ToInt64(new string(tempPriceInChar.ToArray()));
			return tempPrice;
		}
		if(startup.moneyRange > whichPriceRange)
		{
			return tempPrice;
		}
		else 
		{
			return tempPrice;
		}
	}

	//function is called when checkMoneyRangeDecrease kicks in in order to check wether we need to decrease money range/type or not
	public static void checkMoneyRangeDecrease(int whichPriceRange)
	{
		List<char> moneyConvert = new List<char>(startup.money.ToString().ToCharArray());
		// Below 1000000000 in a range above 1, money gains three zeros and drops one range, so
		// 5000 in range 2 becomes 5000000 in range 1. Only one step happens per call.
		if(startup.money < 1000000000 && whichPriceRange <= startup.moneyRange)
		{
			if(startup.moneyRange > 1)
			{
				moneyConvert.Add('0');
				moneyConvert.Add('0');
				moneyConvert.Add('0');
				startup.money = Convert.ToInt64(new string(moneyConvert.ToArray()));
				startup.moneyRange -= 1;
				PlayerPrefs.SetInt("moneyRange", startup.moneyRange);
			}
		}
	}

	//function is called when checkTheRanges-function in Update kicks in to check wether we have to increase the money type or not 
	public static void checkMoneyRangeIncrease()
	{
		if (startup.money < 1000000000000 && startup.moneyRange == 1) {
			//reset it
			startup.moneyRange = 1;
		} 
        //otherwise if it is above it...
        else if (startup.money >= 1000000000000 && startup.moneyRange >= 1) {
            //pops the last three digits
            List<char> moneyInChar = new List<char>(startup.money.ToString().ToCharArray());
            // RemoveRange(10, 3) drops the 11th to 13th digits, so a 13-digit amount such as
            // 1234567890123 becomes 1234567890.
            moneyInChar.RemoveRange(10, 3);
            //and passes the value on to the money amount
			startup.money = Convert.ToInt64(new string(moneyInChar.ToArray()));
			//increase the range
			startup.moneyRange += 1;
		}
        //save all of the above to the PrefS
        PlayerPrefs.SetInt("moneyRange", startup.moneyRange);
	}

}
