using UnityEngine;
using UnityEngine.UI;

public class ballTap : MonoBehaviour {

	public Animator tapAnim;
	public Text moneyText;
	private AudioSource audio;

	//two arrays of gameObjects and corresponding Text components
	public GameObject[] earnOnClickTextGameObjects;
	private Text earnOnClickText;
	private Animator earnOnClickAnim;

	//keeps track of which location to use and reset (between 0 and 4!)
	public int earnOnClickActiveCount;

	// Use this for initialization
	void Start () {
		audio = GetComponent<AudioSource>();
		// The slot index cycles 0 to 4, so earnOnClickTextGameObjects needs at least five entries.
		earnOnClickActiveCount = 0;
	}

	// Update is called once per frame
	void Update () {
	
	}
	//this function is called when the ball is clicked
	public void onBallTap()
	{	//if the money is less than or equal to 900000000000 or the money range is not the last one then...
		if (startup.money <= 900000000000 || startup.moneyRange != 19) {
			//plays sound effect if sfx are enabled
			if (startup.sfxOn == 1) {
				audio.Play();
			}
			//sets the animator to one, making it play its animation
			tapAnim.SetInteger("ifTap", 1);
			//sets text component at location 'earnOnClickActiveCount' in the textArray to be active
			earnOnClickTextGameObjects[earnOnClickActiveCount].SetActive(true);

			//while earning is less than 4 clicks just add the clickEarning amount to the money
			if (startup.earning < 4) {
				startup.money = startup.money + startup.earnOnClick;
				//sets the text to the amounts equal to the clickEarning amount
				earnOnClickTextGameObjects[earnOnClickActiveCount].GetComponent<Text>().text = "+ " + startup.earnOnClick + " $";
			}
			//otherwise divide the earning by 4, pop it for no number loss, add this value to the money
			//and set the text to the form required
			else {
				// From 4 up, each tap adds a quarter of earning (integer division, so 10 gives 2),
				// popped by three digits for each range money is ahead of earningRange.
				startup.money = startup.money + checkUnits.checkEarnOnClickPop(startup.earning / 4, startup.earningRange);

				// A quarter under 1000000000 outside range 1 is shown times 1000, one range lower.
				// For example, 5000000 in range 2 reads as 5.00 followed by moneyUnits[0].
				if (startup.earningRange == 1 || (startup.earning / 4 >= 1000000000 && startup.earningRange > 1))
					earnOnClickTextGameObjects[earnOnClickActiveCount].GetComponent<Text>().text = "+ " + checkUnits.checkMoneyRewardUnits(startup.earning / 4, startup.earningRange);
				else
					earnOnClickTextGameObjects[earnOnClickActiveCount].GetComponent<Text>().text = "+ " + checkUnits.checkMoneyRewardUnits(startup.earning / 4 * 1000, startup.earningRange - 1);
			}
			//sets the animState of the text component at the location 'earnOnClickActiveCount' in the animatorArray to one,
			//thus making it play its proper animation
			earnOnClickTextGameObjects[earnOnClickActiveCount].GetComponent<Animator>().SetInteger("animState", 1);
			//if statement avoid out of bounds calling
			if (earnOnClickActiveCount < 4) {
				//increases the location count
				earnOnClickActiveCount++;
			} else {
				//if the count has reached 4, resets it to 0 and starts again
				earnOnClickActiveCount = 0;
			}
			//function to check whether money numeric type should be increased and thus make it show correctly
			moneyFunctions.checkMoneyRangeIncrease();
			//sets the PrefS money to the current money amount
			PlayerPrefs.SetString("money", startup.money.ToString());
		}
	}
}
