using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    public AudioSource zvuk;
    public void pustiZvuk()
    {
        zvuk.Play();
    }
    public void startGame()
    {
        pustiZvuk();
        SceneManager.LoadScene(1);
    }
    public void options()
    {
        pustiZvuk();
        // Options.VracanjeNazad loads scene 0 to come back from this scene.
        SceneManager.LoadScene(3);
    }
    public void izadji()
    {
        pustiZvuk();
        // Application.Quit has no effect inside the Editor.
        Application.Quit();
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
