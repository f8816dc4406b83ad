using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Walking enemy the player can drag. Its facing is the sign of localScale.x.
/// </summary>
public class Enemy : MonoBehaviour
{
    public float Speed;
    private Animator anim;
    public bool isDead;
    private Rigidbody2D rigid;
    public int jumpForce;
    Vector3 screenPoint;
    Vector3 offset;
    // Use this for initialization
    void Start()
    {
        anim = GetComponent<Animator>();
        rigid = gameObject.GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // membuat gerakan terhadap enemy
        if (isDead == false)
        {
            // A scale x of exactly 0 counts as facing left.
            if (transform.localScale.x <= 0)
            {
                transform.Translate(-Speed * Time.deltaTime, 0, 0);
            }
            else
            {
                transform.Translate(Speed * Time.deltaTime, 0, 0);

            }
        }
        else if (isDead == true)
        {
            // menjankan animasi mati
            anim.SetTrigger("isDead");
        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        // jika yg mengenai player menjalankan animasi
        if (col.gameObject.CompareTag("Player"))
        {
            // Touching a Player-tagged trigger marks the enemy dead. Mati removes it after 2
            // seconds of scaled time.
            isDead = true;
            StartCoroutine(Mati());
        }

        // jika enemy mengenai collider kiri balik arah ke kanan
        if (col.gameObject.CompareTag("BalikEnemy"))
        {
            // This flips only while facing left, so staying in or re-entering the same marker
            // never turns it back.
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

    void Flip()
    {
        // balik arah sprite enemy
        Vector3 theScale = transform.localScale;
        theScale.x *= -1;
        transform.localScale = theScale;
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        // balik badan saat mengenai sesama enemy
        if (col.gameObject.CompareTag("Enemy"))
        {
            // Contact with another Enemy or with Jack always reverses direction, whichever way it
            // faces.
            Flip();
        }

        // balik arah ketika mengenai badan player
        if (col.gameObject.CompareTag("Jack"))
        {
            Flip();
        }

        // melompat badan saat mengenai collider lompatan
        if (col.gameObject.CompareTag("Lompatan"))
        {
            // AddForce applies jumpForce upward once, on the frame of contact.
            rigid.AddForce(Vector2.up * jumpForce);
        }

        // enemy mati saat mengenai area acid
        if (col.gameObject.CompareTag("Acid"))
        {
            isDead = true;
            StartCoroutine(Mati());
        }
    }

    IEnumerator Mati()
    {
        // menhancurkan enemy setalah 2 detik
        yield return new WaitForSeconds(2f);
        Destroy(this.gameObject);
    }

    // menggerakan enemy dengan cara drag
    void OnMouseDown()
    {
        // Keeping the object's screen depth maps the pointer onto its plane. The offset keeps the
        // grab point, so the object does not jump to the pointer.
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
