using UnityEngine;

/// <summary>
/// The game-over trigger behind the bat. value is the sport, published by UIController: 1
/// cricket, 2 baseball, 3 tennis, 4 table tennis, 0 on the mode list.
/// </summary>
public class triggerDetect : MonoBehaviour
{
    public int value;
    // The pref prefixes of each sport's best ("..BScore") and last ("..LScore") scores, by value.
    static readonly string[] ScoreKeys = { "", "C", "B", "T", "TT" };
    /// <summary>
    /// A ball that gets past the bat ends its round: "Score" and the sport's last score become the
    /// round's score, and the sport's best score and "BestScore" each become it when it is higher.
    /// With value 0 nothing happens.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (value >= 1 && value <= 4)
        {
            MyManager manager = other.GetComponent<MyManager>();
            manager.inPlay = false;
            int score = manager.score;
            PlayerPrefs.SetInt("Score", score);
            PlayerPrefs.SetInt(ScoreKeys[value] + "LScore", score);
            if (score > PlayerPrefs.GetInt(ScoreKeys[value] + "BScore"))
            {
                PlayerPrefs.SetInt(ScoreKeys[value] + "BScore", score);
            }
            if (score > PlayerPrefs.GetInt("BestScore"))
            {
                PlayerPrefs.SetInt("BestScore", score);
            }
        }
    }
}
