using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Walks like Enemy but loses one Nyawa per Player-tagged trigger. It dies when Nyawa reaches 0 or
/// on touching Acid.
/// </summary>
public class JackScript : MonoBehaviour
{
    public float Speed;
    private Animator anim;
    public bool isDead;
    private Rigidbody2D rigid;
    public int jumpForce;
    public int Nyawa;
    Vector3 screenPoint;
    Vector3 offset;
    // Use this for initialization
    void Start()
    {
        anim = gameObject.GetComponent<Animator>();
        rigid = gameObject.GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        if (isDead == false)
        {
            // menbuat gerakan ke kiri
            if (transform.localScale.x <= 0)
            {
                transform.Translate(-Speed * Time.deltaTime, 0, 0);
            }

            // menbuat gerakan ke kanan
            else
            {
                transform.Translate(Speed * Time.deltaTime, 0, 0);
            }
        }
        else
        {
            // menjalankan animasi enemy saat mati
            anim.SetTrigger("isDead");
        }

        // membuat enemy mati jika nyawa 0
        if (Nyawa <= 0)
        {
            // Each frame with Nyawa at or below 0 starts another Mati. The first one to finish,
            // after 2 seconds, destroys the object.
            isDead = true;
            StartCoroutine(Mati());
        }
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        // mengurangi nyawa 
        if (col.gameObject.CompareTag("Player"))
        {
            // Starting from Nyawa 3, the third Player contact brings it to 0.
            Nyawa -= 1;
        }

        // jika enemy mengenai collider kiri balik arah ke kanan
        if (col.gameObject.CompareTag("BalikEnemy"))
        {
            // Flips only when facing left, so one marker cannot toggle the direction repeatedly.
            if (transform.localScale.x < 0)
            {
                Flip();
            }
        }

        // jika enemy mengenai collider  kanan menghadap ke kiri
        if (col.gameObject.CompareTag("BalikEnemyKanan"))
        {
            if (transform.localScale.x > 0)
            {
                Flip();
            }
        }
    }

    // membalikan arah ketika menemukan navigasi
    void Flip()
    {
        Vector3 theScale = transform.localScale;
        theScale.x *= -1;
        transform.localScale = theScale;
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        // membalikan arah ketika bertemu enemy
        if (col.gameObject.CompareTag("Enemy"))
        {
            // Enemy or Jack contact always reverses direction.
            Flip();
        }

        // membalikan arah ketika bertemu tag jack
        if (col.gameObject.CompareTag("Jack"))
        {
            Flip();
        }

        // melompat ketika bertemu tag lompatan
        if (col.gameObject.CompareTag("Lompatan"))
        {
            rigid.AddForce(Vector2.up * jumpForce);
        }

        // membuat enemy mati ketika bertemu tag area acid
        if (col.gameObject.CompareTag("Acid"))
        {
            isDead = true;
            StartCoroutine(Mati());
        }
    }

    IEnumerator Mati()
    {
        //  menghancurkan objek setalah 2 detik
        yield return new WaitForSeconds(2f);
        Destroy(this.gameObject);
    }

    //menggerakan enemy jack dengan cara drag dan lepas
    void OnMouseDown()
    {
        // The screen depth and grab offset keep the object under the pointer at its own depth
        // while dragging.
        screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
    }

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;
    }

    void OnMouseUp()
    {
        transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
    }
}
