using UnityEngine;

public class Kamera : MonoBehaviour
{
    public Rigidbody2D player;
    public float offset;
    private Vector3 GdeSeNalazi;
    public float brzina;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Only x follows the player, shifted by offset; y and z stay where they are.
        GdeSeNalazi = new Vector3(player.transform.position.x + offset, transform.position.y, transform.position.z);
        // Eases toward the target; for example, brzina 5 at 0.02 s per frame closes 10% of the gap
        // each frame.
        transform.position = Vector3.Lerp(transform.position, GdeSeNalazi, brzina * Time.deltaTime);
    }
}
