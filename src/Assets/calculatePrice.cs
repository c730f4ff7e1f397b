using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

//this script calucalates the price taking into account the amount of buys chosen and the factor
//per buy, as well as the variance because of the money precision constraint on buy prices.
public class calculatePrice : MonoBehaviour {

	//pretty self explanatory function
	public static long calculate(long what, int cycles, int whichPriceRange)
	{
		//perFirst makes sure that the first buy has a lower price than the price with 100% factor
		float perFirst = what / 14f;
		// Cycles of 0 or less return 0. The result is the price after that many compounding steps,
		// not a total over all buys: what=140 gives 153 after one cycle and 167 after two.
		long sum = 0;
		//factors up the sum of each buy cycle
		for(int i = 1; i <= cycles; i++)
		{
			//if it's the first cycle according to perFirst do the following
			if(i == 1)
			{
				// Only the first cycle adds the base itself. Each later cycle adds just round((sum
				// / 14)^1.1) to the running sum.
				sum = sum + what + (long)Mathf.Round(Mathf.Pow(perFirst, 1.1f));
			}
			//otherwise factor it up as usual
			else
			{
				sum = sum + (long)Mathf.Round(Mathf.Pow(perFirst, 1.1f));
			}
			//the calculated value is now the base value for the next cycle
			what = sum;
			perFirst = what / 14f;
		}
		return sum;
	}

	//same as calculate but it also pops the last three digits in case
	//a money range has been broken
	public static string calculateAndCheck(long what, int cycles, int whichPriceRange, Text priceText)
	{
		float perFirst = what / 14f;
		long sum = 0;
		for(int i = 1; i <= cycles; i++)
		{
			if(i == 1)
			{
				sum = sum + what + (long)Mathf.Round(Mathf.Pow(perFirst, 1.1f));
			}
			else
			{
				sum = sum + (long)Mathf.Round(Mathf.Pow(perFirst, 1.1f));
			}

			// Once the running sum reaches 1000000000000 it loses its last three digits, a
			// truncating division by 1000. Compounding then continues on that smaller base, while
			// the suffix below still uses whichPriceRange as passed in.
			if(sum >= 1000000000000)
			{
				//converts to a list because common array is read only and .remove cannot be used
				List<char> sumToBeKilled = new List<char>(sum.ToString().ToCharArray());
				//goes through all zeroes en masse deleting them
				for(int h = 1; h <= 3; h++)
				{
					sumToBeKilled.RemoveAt(sumToBeKilled.Count - 1);
				}
				//converts it back to a char and eventually to a readable number
				sum = Convert.ToInt64(new string(sumToBeKilled.ToArray()));
			}
			what = sum;
			perFirst = what / 14f;
		}
		//very basic integer to NumberArray conversion
		long[] sumArr = getLongArray.getArr(sum);
		// The bands cut digits instead of rounding: 12345 in range 1 gives 12.34 K$, and 2500000
		// gives 2.50 M$. From 1000000000 up the unit is startup.moneyUnits[whichPriceRange - 1].
		string sumString = string.Empty;
		//if a price time already has 5 digits, there is no need to check for commas, just plug it in
		if(sum >= 10000 && sum  < 100000 && whichPriceRange == 1)
		{
			//add it up just as it suits, decimal at right place, and won't exceed money ranges
			sumString = sumArr[0] + "" + sumArr[1] + "." + sumArr[2] + sumArr[3] + " K$";
		}
		//if a price time already has 6 digits, there is no need to check for commas, just plug it in
		else if(sum >= 100000 && sum < 1000000 && whichPriceRange == 1)
		{
			//add it up just as it suits, decimal at right place, and won't exceed money ranges
			sumString = sumArr[0] + "" + sumArr[1] + "" + sumArr[2] + "." + sumArr[3] + sumArr[4] + " K$";
		}
		//if a price time already has 7 digits, there is no need to check for commas, just plug it in
		else if(sum >= 1000000 && sum < 10000000 && whichPriceRange == 1)
		{
			//add it up just as it suits, decimal at right place, and won't exceed money ranges
			sumString = sumArr[0] + "." + sumArr[1] + sumArr[2] + " M$";
		}
		//if a price time already has 8 digits, there is no need to check for commas, just plug it in
		else if(sum >= 10000000 && sum < 100000000 && whichPriceRange == 1)
		{
			//add it up just as it suits, decimal at right place, and won't exceed money ranges
			sumString = sumArr[0] + "" + sumArr[1] + "." + sumArr[2] + sumArr[3] + " M$";
		}
		//if a price time already has 9 digits, there is no need to check for commas, just plug it in
		else if(sum >= 100000000 && sum < 1000000000 && whichPriceRange == 1)
		{
			//add it up just as it suits, decimal at right place, and won't exceed money ranges
			sumString = sumArr[0] + "" + sumArr[1] + "" + sumArr[2] + "." + sumArr[3] + sumArr[4] + " M$";
		}	
		//if a price time already has 10 digits, there is no need to check for commas, just plug it in
		else if(sum >= 1000000000 && sum < 10000000000 && whichPriceRange >= 1)
		{
			//add it up just as it suits, decimal at right place, and won't exceed money ranges
			sumString = sumArr[0] + "." + sumArr[1] + sumArr[2] + startup.moneyUnits[whichPriceRange - 1];
		}
		//if a price time already has 11 digits, there is no need to check for commas, just plug it in
		else if(sum >= 10000000000 && sum < 100000000000 && whichPriceRange >= 1)
		{
			//add it up just as it suits, decimal at right place, and won't exceed money ranges
			sumString = sumArr[0] + "" + sumArr[1] + "." + sumArr[2] + sumArr[3] + startup.moneyUnits[whichPriceRange - 1];
		}	
		//if a price time already has 12 digits, there is no need to check for commas, just plug it in
		else if(sum >= 100000000000 && sum < 1000000000000 && whichPriceRange >= 1)
		{
			//add it up just as it suits, decimal at right place, and won't exceed money ranges
			sumString = sumArr[0] + "" + sumArr[1] + "" + sumArr[2] + "." + sumArr[3] + sumArr[4] + startup.moneyUnits[whichPriceRange - 1];
		}
		else
		{
			// Under 10000, or under 1000000000 with a range above 1, the sum is shown in full with
			// " $".
			sumString = sum + " $";
		}
		return sumString;
	}
		
	//same as calculate price's calculate and check method, only now it just takes into account the cost of one item even if
	//it has reached multiplied cost, is then automatically added to the text in the Shop and Workers section
	public static long checkPricePop(long price, int whichPriceRange)
	{
		// Only above range 1, a price of 13 or more digits is cut to its first 10 digits. So
		// 1234567890123 becomes 1234567890, and a 14-digit price is divided by 10000.
		if(price >= 1000000000000 && whichPriceRange > 1)
		{
			List<char> priceToBeKilled = new List<char>(price.ToString().ToCharArray());
			int count = priceToBeKilled.Count;
			int zeros = count - 10;
			for(int i = 1; i <= zeros; i++)
					{
						priceToBeKilled.RemoveAt(priceToBeKilled.Count - 1);
					}
			price = Convert.ToInt64(new string(priceToBeKilled.ToArray()));
		}
		return price;
	}

	//function for improvements, works like the above, but with 'checkRange' subfunction
	public static string checkUpgradePrice(long upgradePrice, int upgradePriceRange)
	{
		// At 1000000000000 or more the price loses three digits and startup.rangesToAdd is set to
		// 1, so the price is labelled one range higher.
		if(upgradePrice >= 1000000000000)
		{
			List<char> upgradePriceToBeKilled = new List<char>(upgradePrice.ToString().ToCharArray());
			for(int i = 1; i <= 3; i++)
			{
				upgradePriceToBeKilled.RemoveAt(upgradePriceToBeKilled.Count - 1);
			}
			upgradePrice = Convert.ToInt64(new string(upgradePriceToBeKilled.ToArray()));
			startup.rangesToAdd = 1;

		}

		// startup.rangesToAdd is added whether or not this call set it, and it is not cleared
		// here.
		upgradePriceRange = upgradePriceRange + startup.rangesToAdd;
		long[] upgradePriceArr = getLongArray.getArr(upgradePrice);
		string upgradePriceString = string.Empty;

		if(upgradePrice >= 10000 && upgradePrice < 100000 && upgradePriceRange == 1)
		{
			upgradePriceString = upgradePriceArr[0] + "" + upgradePriceArr[1] + "." + upgradePriceArr[2] + upgradePriceArr[3] + " K$";
		}
		
		else if(upgradePrice >= 100000 && upgradePrice < 1000000 && upgradePriceRange == 1)
		{
			upgradePriceString = upgradePriceArr[0] + "" + upgradePriceArr[1] + "" + upgradePriceArr[2] + "." + upgradePriceArr[3] + upgradePriceArr[4] + " K$";
		}
		
		else if(upgradePrice >= 1000000 && upgradePrice < 10000000 && upgradePriceRange == 1)
		{
			upgradePriceString = upgradePriceArr[0] + "." + upgradePriceArr[1] + upgradePriceArr[2] + " M$";
		}
		
		else if(upgradePrice >= 10000000 && upgradePrice < 100000000 && upgradePriceRange == 1)
		{
			upgradePriceString = upgradePriceArr[0] + "" + upgradePriceArr[1] + "." + upgradePriceArr[2] + upgradePriceArr[3] + " M$";
		}
		
		else if(upgradePrice >= 100000000 && upgradePrice < 1000000000 && upgradePriceRange == 1)
		{
			upgradePriceString = upgradePriceArr[0] + "" + upgradePriceArr[1] + "" + upgradePriceArr[2] + "." + upgradePriceArr[3] + upgradePriceArr[4] + " M$";
		}
		
		else if(upgradePrice >= 1000000000 && upgradePrice < 10000000000 && upgradePriceRange >= 1)
		{
			// The range must be at least 1 and within startup.moneyUnits, since the array is
			// indexed at range - 1.
			upgradePriceString = upgradePriceArr[0] + "." + upgradePriceArr[1] + upgradePriceArr[2] + startup.moneyUnits[upgradePriceRange - 1];
		}

		else if(upgradePrice >= 10000000000 && upgradePrice < 100000000000 && upgradePriceRange >= 1)
		{
			upgradePriceString = upgradePriceArr[0] + "" + upgradePriceArr[1] + "." + upgradePriceArr[2] + upgradePriceArr[3] + startup.moneyUnits[upgradePriceRange - 1];
		}

		else if(upgradePrice >= 100000000000 && upgradePrice < 1000000000000 && upgradePriceRange >= 1)
		{
			upgradePriceString = upgradePriceArr[0] + "" + upgradePriceArr[1] + "" + upgradePriceArr[2] + "." + upgradePriceArr[3] + upgradePriceArr[4] + startup.moneyUnits[upgradePriceRange - 1];
		}

		else
		{
			upgradePriceString = upgradePrice + " $";
		}
		return upgradePriceString;
	}

	//function for improvements, works like the above, but with no 'checkRange' subfunction
	public static long checkUpgradePricePop(long upgradePrice, int upgradePriceRange)
	{
		// This applies only while money is from 1000000000 up to under 1000000000000 and in a
		// higher range than the price. The price then loses three digits per range of difference,
		// so 5000000 in range 1 against moneyRange 2 becomes 5000. Otherwise the price is returned
		// unchanged.
		if(startup.money >= 1000000000 && startup.money < 1000000000000 && startup.moneyRange > upgradePriceRange)
		{
			List<char> upgradePriceToBeKilled = new List<char>(upgradePrice.ToString().ToCharArray());
			
			for(int i = 0; i < (startup.moneyRange - upgradePriceRange); i++)
			{
				//without this check the conversion throws an exception when there are no digits left
				if(upgradePriceToBeKilled.Count > 3)
				{
					upgradePriceToBeKilled.RemoveAt(upgradePriceToBeKilled.Count - 1);
					upgradePriceToBeKilled.RemoveAt(upgradePriceToBeKilled.Count - 1);
					upgradePriceToBeKilled.RemoveAt(upgradePriceToBeKilled.Count - 1);
				}
			}
			upgradePrice = Convert.ToInt64(new string(upgradePriceToBeKilled.ToArray()));
			return upgradePrice;
		}
		else 
		{
			return upgradePrice;
		}
	}
}
