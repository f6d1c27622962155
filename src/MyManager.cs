using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Round manager on each sport's ball. Play puts the ball in play, and every hit of the bat while
/// it is in play adds one to score. The game-over trigger behind the bat ends the round and saves
/// the score (see triggerDetect).
/// </summary>
public class MyManager : MonoBehaviour
{
    public int score;
    public bool inPlay;
    /// <summary>
    /// Puts the ball in play. A revive calls it again after a miss, so the round goes on with the
    /// score it had.
    /// </summary>
    public void Play()
    {
        inPlay = true;
    }
    // The ball hits the bat.
    void OnCollisionEnter(Collision collision)
    {
        if (inPlay)
        {
            score++;
        }
    }
    /// <summary>
    /// The game panel's home button: reloads the menu scene, whose Start turns "Score" into
    /// diamonds.
    /// </summary>
    public void Home()
    {
        SceneManager.LoadScene(0);
    }
}
