using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Patrols between BatasKiri and BatasKanan and loses health to Enemy and Jack triggers. The health
/// bar's x scale shows the ratio to MaxHealt.
/// </summary>
public class pemain : MonoBehaviour
{
    public float Kecepatan;
    public Transform BatasKiri;
    public Transform BatasKanan;
    public bool isFacingRight = true;
    public float curHealt;
    public float MaxHealt = 100f;
    public GameObject HealtBar;
    // Use this for initialization
    void Start()
    {
        curHealt = MaxHealt;
    }

    // Update is called once per frame
    void Update()
    {
        // menjalankan gameover
        if (curHealt <= 0)
        {
            // This condition stays true every frame until GameOver loads.
            SceneManager.LoadScene("GameOver");
        }

        // membalikkan frame pemain ketika menemui batas

        // pindah arah kenanan
        if (transform.position.x >= BatasKanan.position.x && isFacingRight == true)
        {
            // The facing check prevents flipping again each frame while the player is still past
            // the limit.
            Flip();
        }

        // pindah arah ke kiri
        else if (transform.position.x <= BatasKiri.position.x && isFacingRight == false)
        {
            Flip();
        }

        // membuat gerakan untuk frame ke kanan
        if (isFacingRight == true)
        {
            transform.Translate(Kecepatan * Time.deltaTime, 0, 0);
        }

        // membuat gerakan untuk pindah frame ke kiri
        else if (isFacingRight == false)
        {
            transform.Translate(-Kecepatan * Time.deltaTime, 0, 0);
        }
    }

    // membalik kan frame sekaligus membuat batas baru untuk frame
    void Flip()
    {
        Vector3 scaler = transform.localScale;
        scaler.x *= -1;
        transform.localScale = scaler;

        // isFacingRight changes only here, together with the scale, so the two stay matched.
        isFacingRight = !isFacingRight;
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        // menkurangi nyawa jika player bentrok dengan  enemy1
        if (col.gameObject.CompareTag("Enemy"))
        {
            // At MaxHealt 100, 20 Enemy hits (5 each) or 10 Jack hits (10 each) reach 0.
            decreaseHealt();

        }

        // menkurangi nyawa jika player bentrok dengan enemy jack
        if (col.gameObject.CompareTag("Jack"))
        {
            decreaseHealtJack();

        }
    }

    // membuat pengurangan nyawa 
    public void decreaseHealt()
    {
        curHealt -= 5;
        // Example: 85 / 100 gives 0.85, which becomes the bar's x scale.
        float calc_health = curHealt / MaxHealt;

        setHealtBar(calc_health);
    }

    // membuat pengurangan nyawa ketika bentrok enemyjack
    public void decreaseHealtJack()
    {
        curHealt -= 10;
        float calc_health = curHealt / MaxHealt;

        setHealtBar(calc_health);
    }

    // membat pengurangan nyawa pada tampilanan board healt
    public void setHealtBar(float myHealt)
    {
        // The bar is treated as full at x scale 1. Its y and z are kept.
        HealtBar.transform.localScale = new Vector3(myHealt,
            HealtBar.transform.localScale.y, HealtBar.transform.localScale.z
            );
    }
}
