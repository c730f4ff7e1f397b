using UnityEngine;

public class achievementAnim : MonoBehaviour {

    //simple state changeBack function
	public void backToIdleState()
    {
        // Setting animState back to 0 returns this Animator to its idle state.
        GetComponent<Animator>().SetInteger("animState", 0);
    }
}
