using UnityEngine;
using UnityEngine.UI;

public class checkBuyable : MonoBehaviour {

	public GameObject blackSign1;
	public GameObject blackSign2;
	public GameObject blackSign3;
	
	private static SpriteRenderer sprite1;
	private static SpriteRenderer sprite2;
	private static SpriteRenderer sprite3;
	
	private static Color color1;
	private static Color color2;
	private static Color color3;

	// Use this for initialization
	void Start () {
		sprite1 = blackSign1.GetComponent<SpriteRenderer>();
		sprite2 = blackSign2.GetComponent<SpriteRenderer>();
		sprite3 = blackSign3.GetComponent<SpriteRenderer>();
		
		color1 = sprite1.color;
		color2 = sprite2.color;
		color3 = sprite3.color;
	}
	
	public static void check (long price, int priceRange, int whichSign, Text sign1title, Text sign1BuyFor, Text sign1YouOwn, Text sign1Earning){
		
		price = calculatePrice.calculate (price, startup.buyMultiplier, priceRange);
		price = calculatePrice.checkPricePop (price, priceRange);
		price = moneyFunctions.checkSubtraction (price, priceRange);
		
		if (startup.money < price || startup.moneyRange < priceRange)
		{
			if (whichSign == 1)
			{
				color1.a = 0.4f;
				sprite1.color = color1;
				sign1title.color = new Color (180, 180, 180);
				sign1BuyFor.color = new Color (180, 180, 180);
				sign1YouOwn.color = new Color (180, 180, 180);
				sign1Earning.color = new Color (180, 180, 180);
			}
			else if (whichSign == 2)
			{
				color2.a = 0.4f;
				sprite2.color = color2;
				sign1title.color = new Color (180, 180, 180);
				sign1BuyFor.color = new Color (180, 180, 180);
				sign1YouOwn.color = new Color (180, 180, 180);
				sign1Earning.color = new Color (180, 180, 180);
			}
			else
			{
				color3.a = 0.4f;
				sprite3.color = color3;
				sign1title.color = new Color (180, 180, 180);
				sign1BuyFor.color = new Color (180, 180, 180);
				sign1YouOwn.color = new Color (180, 180, 180);
				sign1Earning.color = new Color (180, 180, 180);
			}
		}
		else
		{
			if (whichSign == 1)
			{
				color1.a = 0f;
				sprite1.color = color1;
				sign1title.color = Color.white;
				sign1BuyFor.color = Color.white;
				sign1YouOwn.color = Color.white;
				sign1Earning.color = Color.white;
			}
			else if (whichSign == 2)
			{
				color2.a = 0f;
				sprite2.color = color2;
				sign1title.color = Color.white;
				sign1BuyFor.color = Color.white;
				sign1YouOwn.color = Color.white;
				sign1Earning.color = Color.white;
			}
			else
			{
				color3.a = 0f;
				sprite3.color = color3;
				sign1title.color = Color.white;
				sign1BuyFor.color = Color.white;
				sign1YouOwn.color = Color.white;
				sign1Earning.color = Color.white;
			}
		}
	}
}
