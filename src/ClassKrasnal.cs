using UnityEngine;

/// <summary>
/// Holds a plain nested data class with life, speed and score, and its empty constructor leaves all
/// three at zero.
/// </summary>
public class ClassKrasnal : MonoBehaviour {
	
	public class  KrasnalC {

		public int life;
		public int speed;
		public int score;

		public KrasnalC(){}
		public KrasnalC(int l, int s, int sco)
		{
			life = l;
			speed = s;
			score = sco;

		}


	}
}
