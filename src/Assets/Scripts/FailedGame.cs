using UnityEngine;
using UnityEngine.SceneManagement;

public class FailedGame : MonoBehaviour
{
    public AudioSource lostZvuk;
    public AudioSource kliknuoZvuk;
    /// <summary>
    /// Loading another scene destroys this AudioSource, so the click may be cut short.
    /// </summary>
    public void leaveGame()
    {
        kliknuoZvuk.Play();
        SceneManager.LoadScene(0);
    }
    public void StartAgian()
    {
        kliknuoZvuk.Play();
        SceneManager.LoadScene(1);
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
