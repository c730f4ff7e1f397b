using UnityEngine;
using System.Collections.Generic;

public class getLongArray : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	//pretty self explanatory: parses a given number (long) into its individual digits stored in an array
	public static long[] getArr(long num)
    {
        List<long> vals = new List<long>();
        // Zero or negative input yields an empty array; otherwise digits come most significant
        // first.
        while (num > 0)
        {
            vals.Add(num % 10);
            num /= 10;
        }
        vals.Reverse();
        return vals.ToArray();
    }
}
