/*
 * Scores whatever enters this object's trigger and moves play through four score stages. An object
 * whose tag equals nameTag adds 3 points and plays the zombie clip, and any other object costs 10
 * points and plays the player clip; both are destroyed. Each frame, Update reads the shared
 * Data.Score and passes stages in a fixed order, using the next flags so each stage fires once.
 * Stages 1 to 3 turn on pairs of spawners. The last stage turns all of them off and loads
 * NextStage.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DeteksiEnemy : MonoBehaviour
{
    public string nameTag;
    public string NextStage;

    public AudioClip suaraZombie;
    public AudioClip SuaraJack;
    /// <summary>
    /// Both sources are added in Start, so they must exist before any trigger can play them.
    /// </summary>
    private AudioSource MediaPlayerZombie;
    private AudioSource MediaPlayerPemain;

    // text score
    public Text textScore;
    public Text TextNextLevel;
    public Text TextLevel;

    // spawner
    public GameObject Spawner1, Spawner2;
    public GameObject Spawner3, Spawner4;
    public GameObject SpawnerAtas1, SpawnerAtas2;

    /// <summary>
    /// Each stage checks the earlier flags, so a stage can only fire after the one before it has
    /// been passed.
    /// </summary>
    public bool nextPertama;
    public bool nextKedua;
    public bool nextKetiga;
    public bool nextKeempat;

    public int Level1, Level2, Level3, Level4;

    void Start()
    {
        // membuat komponen suara enemy
        MediaPlayerZombie = this.gameObject.AddComponent<AudioSource>();
        MediaPlayerZombie.clip = suaraZombie;

        // memebuat komponen suara pemain
        MediaPlayerPemain = this.gameObject.AddComponent<AudioSource>();
        MediaPlayerPemain.clip = SuaraJack;
    }

    // Update is called once per frame
    void Update()
    {
        // menetapkan batas score agar tidak dibawah 0
        if (Data.Score <= 0)
        {
            // The 10 point penalty can push the score below zero, for example 5 becomes -5, and it
            // is reset to 0 here on the next frame.
            Data.Score = 0;
        }

        // Memindahkan ke level 2 jika score sudah mencapai score1
        if (Data.Score >= Level1 && nextPertama == false
            && nextKedua == false && nextKetiga == false)
        {
            TextNextLevel.text = "More Level";
            TextLevel.text = "Level 2";

            // The flag is set before the spawners turn on, so later frames skip this stage. The
            // checks run one after another in the same Update, so a score that already meets
            // Level2 also passes stage 2 in this frame.
            nextPertama = true;
            AktifkanNextLevel();
        }

        // memindahkan ke level 3 jika score sudah mencapai score2
        if (Data.Score >= Level2 && nextPertama == true
            && nextKedua == false && nextKetiga == false)
        {
            TextNextLevel.text = "More Level";
            TextLevel.text = "Level 3";

            nextKedua = true;
            AktifkanNextLevel2();
        }

        // memindahkan ke level4 jika score sudah mencapai score3
        if (Data.Score >= Level3 && nextPertama == true
            && nextKedua == true && nextKetiga == false)
        {
            TextNextLevel.text = "More Level";
            TextLevel.text = "Level 4";

            nextKetiga = true;
            AktifkanNextLevel3();
        }

        // memindahkan ke scene selanjutnya jika telah mencapi score4
        if (Data.Score >= Level4 && nextPertama == true
            && nextKedua == true && nextKetiga == true)
        {
            TextNextLevel.text = "Next Stage";
            // The score goes back to zero before the scene loads, so the next stage starts from
            // zero.
            Data.Score = 0;
            AktifkanNextLevel4();
        }
    }

    public void AktifkanNextLevel()
    {
        Spawner1.SetActive(true);
        Spawner2.SetActive(true);
        StartCoroutine(HilangkanText());
    }

    public void AktifkanNextLevel2()
    {
        Spawner3.SetActive(true);
        Spawner4.SetActive(true);
        StartCoroutine(HilangkanText());
    }

    public void AktifkanNextLevel3()
    {
        SpawnerAtas1.SetActive(true);
        SpawnerAtas2.SetActive(true);
        StartCoroutine(HilangkanText());
    }

    public void AktifkanNextLevel4()
    {
        // mematikan Semua spawner
        Spawner1.SetActive(false);
        Spawner2.SetActive(false);
        Spawner3.SetActive(false);
        Spawner4.SetActive(false);
        SpawnerAtas1.SetActive(false);
        SpawnerAtas2.SetActive(false);

        StartCoroutine(HilangkanText());
        // memindahkan ke stage selanjutnya
        SceneManager.LoadScene(NextStage);
    }

    /// <summary>
    /// Each level change starts its own copy, which clears the stage text after 4 seconds.
    /// </summary>
    IEnumerator HilangkanText()
    {
        yield return new WaitForSeconds(4f);
        TextNextLevel.text = string.Empty;
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        // jika yg mengenai collider tag = enemy
        if (col.tag.Equals(nameTag))
        {
            // A matching tag adds 3 points, for example 12 becomes 15.
            Data.Score += 3;
            textScore.text = Data.Score.ToString();
            Destroy(col.gameObject);

            MediaPlayerZombie.Play();

        }
        // jika selain tag enemy
        else
        {
            // Any tag other than nameTag costs 10 points.
            Data.Score -= 10;
            textScore.text = Data.Score.ToString();
            Destroy(col.gameObject);

            MediaPlayerPemain.Play();
        }

    }
}
