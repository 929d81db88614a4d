/*
 * Runs the options screen: on start it fills the resolution dropdown from the screen's supported
 * modes and selects the current one, and UI callbacks then apply volume, fullscreen, resolution
 * and quality or return to scene 0.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Options : MonoBehaviour
{
    public Dropdown dropdownRezolucije;
    public Dropdown dropdownKvalitet;
    Resolution[] rezolucije;
    public AudioMixer zvuk;

    public AudioSource clickZvuk;
    // Start is called before the first frame update
    void Start()
    {
        ubaciUDropDownRez();
        
    }
    private void ubaciUDropDownRez()
    {
        int trenutnaRez = 0;
        // Kept in a field so that a later dropdown index maps back to the same mode in
        // StavljanjeRez.
        rezolucije = Screen.resolutions;
        dropdownRezolucije.ClearOptions();

        List<string> opcije = new List<string>();
        for(int i = 0; i < rezolucije.Length; i++)
        {
            string opcija = rezolucije[i].width + " X " + rezolucije[i].height;
            opcije.Add(opcija);
            // When several modes share the current width and height, for example at different
            // refresh rates, the loop keeps overwriting and the last match wins.
            if (rezolucije[i].width == Screen.currentResolution.width )
            {
                if (rezolucije[i].height == Screen.currentResolution.height)
                {
                    trenutnaRez = i;
                }
                    
            }
        }
        dropdownRezolucije.AddOptions(opcije);
        // This stays 0, the first option, if no listed mode matches the current size.
        dropdownRezolucije.value = trenutnaRez;
        dropdownRezolucije.RefreshShownValue();

    }
    public void volume(float volume)
    {
        // Sets the mixer parameter named "volume" to the slider value, unchanged.
        zvuk.SetFloat("volume",volume);
    }
    public void FullScreen( bool full)
    {
        Screen.fullScreen = full;
    }
    public void StavljanjeRez(int onostojestiglo)
    {
        // The index is a dropdown position, and it matches the array because the options were
        // added in array order.
        Resolution rezolucija = rezolucije[onostojestiglo];
        Screen.SetResolution(rezolucija.width, rezolucija.height, Screen.fullScreen);
        

    }
    public void stavljanjeKvaliteta(int indexKojiStigo)
    {
        QualitySettings.SetQualityLevel(indexKojiStigo);
    }
    public void VracanjeNazad()
    {
        clickZvuk.Play();
        SceneManager.LoadScene(0);
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
