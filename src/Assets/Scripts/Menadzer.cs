/*
 * Keeps a coin count and loops background audio; each povecajNovac call adds one and rewrites the
 * label with the new total.
 */
using UnityEngine;
using UnityEngine.UI;

public class Menadzer : MonoBehaviour
{
    public int kolikoNovca;
    public Text text;
    public AudioSource zvukPozadina;
    void Start()
    {
        zvukPozadina.Play();
        zvukPozadina.loop = true;
    }
    public void povecajNovac()
    {
        kolikoNovca++;
        text.text = "X " + kolikoNovca;
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
