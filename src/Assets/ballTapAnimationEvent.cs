using UnityEngine;

public class ballTapAnimationEvent : MonoBehaviour {

	//sets the animator in the ball to zero at the end of the animation, thius preventing it from 
	//being misued
	void animationEnd()
	{
		// Clearing ifTap lets the next onBallTap set it to 1 and play the animation again.
		GetComponent<Animator>().SetInteger("ifTap", 0);
	}
}
