/*
 * Drives the player each frame with a constant forward speed, a jump on input and a pause toggle.
 * Leaving a "Spawn" trigger raises the speed and places a random prefab ahead, building the course
 * as the player moves. Coins go to the Menadzer counter, and touching or leaving "Smrt" objects
 * loads scene 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerScript : MonoBehaviour
{
    public Rigidbody2D player;
    public float brzina;
    public float SkokBrzina;
    bool pauza = false;
    public Animator animacije;
    public int KolikoDalekoseSpawn;

    public GameObject[] objZaSpawn;
    public Menadzer menadzer;

    public AudioSource zvukSkok;
    public AudioSource zvukcoinCollect;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    void Pokret()
    {
        // Forward velocity is brzina times 5 and the vertical velocity is kept, so a brzina of 1
        // gives 5 units per second.
        player.velocity = new Vector2(brzina * 5f,player.velocity.y);

        if (Input.GetButtonDown("Jump"))
        {
            player.velocity = new Vector2(player.velocity.x, SkokBrzina);
            animacije.SetTrigger("Flapnuo");
            zvukSkok.Play();

            
        }
        if (Input.GetButtonDown("Pause"))
        {
            if (!pauza)
            {
                // Update and input still run when timeScale is 0, so pressing Pause again resumes
                // the game.
                Time.timeScale = 0f;
                pauza = true;
                
            }
            else
            {
                Time.timeScale = 1f;
                pauza = false;
            }

        }

    }
    private void OnTriggerExit2D(Collider2D collision)
    {
        if(collision.tag == "Spawn")
        {
            // Each spawn trigger passed adds 0.15, so after 4 of them the forward velocity is
            // higher by 0.6 * 5 = 3.
            brzina += 0.15f;
            Vector3 pozicija = new Vector3(player.transform.position.x + KolikoDalekoseSpawn, 0, 0);
            Quaternion rotacija = player.transform.rotation;

            System.Random random = new System.Random();
            // The upper bound is exclusive, so every prefab index can be chosen.
            int index = random.Next(0, objZaSpawn.Length);
            Instantiate(objZaSpawn[index], pozicija, rotacija);
        }
        // Leaving a Smrt trigger and colliding with a solid Smrt object (below) both load scene 2.
        if(collision.tag == "Smrt")
        {
            SceneManager.LoadScene(2);
        }



    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "coin")
        {
            menadzer.povecajNovac();
            Destroy(collision.gameObject);
            zvukcoinCollect.Play();
        }
        if(collision.tag == "lvl")
        {
            Destroy(collision.gameObject);
        }
    }
  
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Smrt")
        {
            SceneManager.LoadScene(2);
        }
    }
    // Update is called once per frame
    void Update()
    {
        Pokret();


    }
}
