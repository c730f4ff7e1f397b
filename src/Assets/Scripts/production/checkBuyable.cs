/*
 * Greys out or restores a shop sign depending on whether the player can pay for the next batch.
 * Start copies the three dark overlay sprites and their colours into static fields, which check
 * then uses for every sign script. Because of this, a checkBuyable instance must have started
 * before check is called. The sign scripts call check with their own price, range and texts.
 */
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
	
	public static void check (long price, int priceRange, int whichSign, Text signTitle, Text signBuyFor, Text signYouOwn, Text signEarning){
		
		// price is a local copy here. It is turned into the batch cost with the same three steps
		// the tap handlers use, then compared with money.
		price = calculatePrice.calculate (price, startup.buyMultiplier, priceRange);
		price = calculatePrice.checkPricePop (price, priceRange);
		price = moneyFunctions.checkSubtraction (price, priceRange);
		
		if (startup.money < price || startup.moneyRange < priceRange)
		{
			// Any whichSign other than 1 or 2 uses the third overlay.
			if (whichSign == 1)
			{
				// Unaffordable: the overlay goes to 40% opacity and the texts turn grey at 180/255
				// per channel.
				color1.a = 0.4f;
				sprite1.color = color1;
				signTitle.color = new Color (180/255f, 180/255f, 180/255f);
				signBuyFor.color = new Color (180/255f, 180/255f, 180/255f);
				signYouOwn.color = new Color (180/255f, 180/255f, 180/255f);
				signEarning.color = new Color (180/255f, 180/255f, 180/255f);
			}
			else if (whichSign == 2)
			{
				color2.a = 0.4f;
				sprite2.color = color2;
				signTitle.color = new Color (180/255f, 180/255f, 180/255f);
				signBuyFor.color = new Color (180/255f, 180/255f, 180/255f);
				signYouOwn.color = new Color (180/255f, 180/255f, 180/255f);
				signEarning.color = new Color (180/255f, 180/255f, 180/255f);
			}
			else
			{
				color3.a = 0.4f;
				sprite3.color = color3;
				signTitle.color = new Color (180/255f, 180/255f, 180/255f);
				signBuyFor.color = new Color (180/255f, 180/255f, 180/255f);
				signYouOwn.color = new Color (180/255f, 180/255f, 180/255f);
				signEarning.color = new Color (180/255f, 180/255f, 180/255f);
			}
		}
		else
		{
			if (whichSign == 1)
			{
				// Affordable: alpha 0 hides the overlay and the texts return to white.
				color1.a = 0f;
				sprite1.color = color1;
				signTitle.color = Color.white;
				signBuyFor.color = Color.white;
				signYouOwn.color = Color.white;
				signEarning.color = Color.white;
			}
			else if (whichSign == 2)
			{
				color2.a = 0f;
				sprite2.color = color2;
				signTitle.color = Color.white;
				signBuyFor.color = Color.white;
				signYouOwn.color = Color.white;
				signEarning.color = Color.white;
			}
			else
			{
				color3.a = 0f;
				sprite3.color = color3;
				signTitle.color = Color.white;
				signBuyFor.color = Color.white;
				signYouOwn.color = Color.white;
				signEarning.color = Color.white;
			}
		}
	}
}
