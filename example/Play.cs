// Stand-in for the Unity player: builds the scenes and turns typed lines into frames, clicks and collisions.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Play
{
    /// <summary>
    /// Main script of the current scene; Linija looks up commands on it by reflection and reads its
    /// state for the status line.
    /// </summary>
    public static MonoBehaviour skripta;
    static int scena;
    static Kamera kamera;
    static AudioMixer mikser = new();
    /// <summary>
    /// Both spawn templates are tagged "lvl". Their clones get "(Clone)" appended to the name and
    /// are listed after "spawned" in the player status.
    /// </summary>
    static GameObject[] prepreke = { new GameObject("Stub") { tag = "lvl" }, new GameObject("Cev") { tag = "lvl" } };

    static T Dodaj<T>(string ime) where T : Component, new() => new GameObject(ime).AddComponent<T>();

    /// <summary>
    /// Rebuilds scene n from nothing. It drops the pending load and every object, then wires each
    /// script's fields, and only after that sends Start to every object, so Start already sees its
    /// references. An index outside 0 to 3 leaves an empty scene and skripta unchanged.
    /// </summary>
    static void Napravi(int n)
    {
        SceneManager.loaded = null;
        GameObject.scene.Clear();
        scena = n;
        if (n == 0)
        {
            skripta = Dodaj<MainMenu>("MainMenu");
            ((MainMenu)skripta).zvuk = Dodaj<AudioSource>("Klik");
        }
        if (n == 1)
        {
            PlayerScript p = Dodaj<PlayerScript>("Igrac");
            p.player = p.gameObject.AddComponent<Rigidbody2D>();
            p.animacije = p.gameObject.AddComponent<Animator>();
            p.brzina = 1f;
            p.SkokBrzina = 5f;
            p.KolikoDalekoseSpawn = 20;
            p.objZaSpawn = prepreke;
            p.zvukSkok = Dodaj<AudioSource>("Skok");
            p.zvukcoinCollect = Dodaj<AudioSource>("Novcic");
            p.menadzer = Dodaj<Menadzer>("Menadzer");
            p.menadzer.text = Dodaj<Text>("Novac");
            p.menadzer.zvukPozadina = Dodaj<AudioSource>("Muzika");
            kamera = Dodaj<Kamera>("Kamera");
            kamera.player = p.player;
            kamera.offset = 3f;
            kamera.brzina = 2f;
            skripta = p;
        }
        if (n == 2)
        {
            skripta = Dodaj<FailedGame>("FailedGame");
            ((FailedGame)skripta).kliknuoZvuk = Dodaj<AudioSource>("Klik");
        }
        if (n == 3)
        {
            Options opcije = Dodaj<Options>("Options");
            opcije.dropdownRezolucije = Dodaj<Dropdown>("Rezolucije");
            opcije.zvuk = mikser;
            opcije.clickZvuk = Dodaj<AudioSource>("Klik");
            skripta = opcije;
        }
        GameObject.scene.ForEach(o => o.SendMessage("Start"));
    }

    /// <summary>
    /// Empty input counts as "1". The first word is tried in this order: an "On" message to
    /// skripta's object about an object with the tag in the second word; then a public method of
    /// skripta, called with the second word; then a number of frames to run; and otherwise a button
    /// name held for one frame.
    /// </summary>
    public static string Linija(string linija)
    {
        string[] reci = (linija == "" ? "1" : linija).Split(' ');
        var metod = skripta?.GetType().GetMethod(reci[0]);
        int frejmova = 0;
        if (reci[0].StartsWith("On"))
        {
            GameObject drugi = GameObject.scene.Find(o => o.tag == reci[1]) ?? new GameObject(reci[1]) { tag = reci[1] };
            // OnCollisionEnter2D gets a Collision2D and every other "On" word a Collider2D, both
            // pointing at the found or newly created object. No frames run for such a line.
            skripta.gameObject.SendMessage(reci[0], reci[0] == "OnCollisionEnter2D" ? new Collision2D { gameObject = drugi } : new Collider2D { gameObject = drugi });
        }
        else if (metod != null)
        {
            // Every parameter receives the same second word, converted by Convert.ChangeType, for
            // example "true" to bool or "-20" to float. A parameterless method gets an empty
            // argument array.
            metod.Invoke(skripta, metod.GetParameters().Select(p => Convert.ChangeType(reci[1], p.ParameterType)).ToArray());
        }
        else if (!int.TryParse(reci[0], out frejmova))
        {
            Input.heldButton = reci[0];
            frejmova = 1;
        }
        for (int i = 0; i < frejmova; i++)
        {
            GameObject.scene.ForEach(o => o.SendMessage("Update"));
            // Cleared after the first frame, so GetButtonDown reports the button in one frame
            // only.
            Input.heldButton = null;
        }
        // A scene change asked for during the frames is built here, so the returned status already
        // names the new scene.
        if (SceneManager.loaded is int n)
        {
            Napravi(n);
        }
        string opis = "scene " + scena;
        if (skripta is PlayerScript p)
        {
            // With deltaTime 0.02 and a starting vertical velocity of 0, the line "30" gives
            // velocity y of 30 × -0.1962 ≈ -5.89, shown with at most two decimals.
            opis += $" player {p.transform.position.x:0.##} {p.transform.position.y:0.##} velocity {p.player.velocity.x:0.##} {p.player.velocity.y:0.##} camera {kamera.transform.position.x:0.##} coins {p.menadzer.text.text} time {Time.timeScale} spawned" + string.Concat(GameObject.scene.Where(o => o.name.EndsWith("(Clone)")).Select(o => $" {o.name} {o.transform.position.x:0.##}"));
        }
        if (skripta is Options opcije)
        {
            opis += $" options {string.Join(", ", opcije.dropdownRezolucije.options)} shown {opcije.dropdownRezolucije.shown} screen {Screen.currentResolution.width} X {Screen.currentResolution.height} full {Screen.fullScreen} quality {QualitySettings.level} volume {string.Concat(mikser.parameters.Values)}";
        }
        return opis;
    }

    public static void Main()
    {
        Application.quitting += () => Environment.Exit(0);
        // Only records index 0. The first line "0" runs no frames and lets Linija build that
        // scene.
        SceneManager.LoadScene(0);
        // Stops at end of input, when ReadLine returns null.
        for (string linija = "0"; linija != null; linija = Console.ReadLine())
        {
            Console.WriteLine(Linija(linija));
        }
    }
}
