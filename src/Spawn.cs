using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Spawn : MonoBehaviour
{
    public GameObject[] musuh;
    private float timer;

    // Use this for initialization
    void Start()
    {
        StartCoroutine(StartSpawning());
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// After 5 to 15 seconds, one random prefab from musuh is spawned. The int Random.Range
    /// excludes its max, so the index runs from 0 to Length-1.
    /// </summary>
    IEnumerator StartSpawning()
    {
        yield return new WaitForSeconds(Random.Range(5f, 15f));
        int random = Random.Range(0, musuh.Length);

        // membuat spawner enemy muncul secara acak
        Instantiate(musuh[random], transform.position, transform.rotation);

        // Each wait starts the next one, keeping one spawn chain. Deactivating the spawner stops
        // it, and Start does not rerun on reactivation.
        StartCoroutine(StartSpawning());
    }
}
